/*
 * Keeps player progress in one binary file under Unity's persistent data path. SavePlayer
 * snapshots a LevelManager into PlayerData and overwrites the file. LoadPlayer reads it back
 * through SaveDataBinder, which accepts only the PlayerData type name, and returns null when no
 * file exists.
 */
using System.IO;
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class SaveDataBinder : SerializationBinder
{
    private readonly System.Type allowedType;

    public SaveDataBinder (System.Type allowedType)
    {
        this.allowedType = allowedType;
    }

    public override System.Type BindToType (string assemblyName, string typeName)
    {
        // The match is on the full type name only, and assemblyName is ignored; any other name
        // throws.
        if (typeName == allowedType.FullName)
        {
            return allowedType;
        }
        throw new SerializationException("Unexpected type in save file: " + typeName);
    }
}

public static class SaveSystem
{
    public static void SavePlayer (LevelManager player)
    {
        BinaryFormatter formatter = new BinaryFormatter();
        // FileMode.Create truncates an existing file, so each save replaces the last one.
        string path = Application.persistentDataPath + "/player1.collectables";
        using FileStream stream = new FileStream(path, FileMode.Create);
        
        PlayerData data = new PlayerData(player);
        
        formatter.Serialize(stream, data);
        stream.Close();


    }

    public static PlayerData LoadPlayer ()
    {
        string path = Application.persistentDataPath + "/player1.collectables";
        if (File.Exists(path))
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new SaveDataBinder(typeof(PlayerData));
            using FileStream stream = new FileStream(path, FileMode.Open);

            // The as cast yields null rather than throwing if the object is not a PlayerData.
            PlayerData data = formatter.Deserialize(stream) as PlayerData;
            stream.Close();

            return data;
        }
        else //Failsafe Check
        {
            Debug.LogError("Save file not found in " + path);
            // Callers must handle null; the UnlockLevel scripts fall back to 0.
            return null;
        }
    }

}
