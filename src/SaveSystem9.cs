/*
 * Stores level 9's unlock state in a binary file in the persistent data folder and reads it back.
 * SavePlayer9 copies the component's state into a PlayerData9 and serializes it; LoadPlayer9
 * deserializes the same file, and both methods build the same path.
 */
using System.IO;
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public static class SaveSystem9
{
    public static void SavePlayer9(UnlockLevel9 player)
    {
        BinaryFormatter formatter9 = new BinaryFormatter();
        // FileMode.Create below replaces any earlier save at this path.
        string path9 = Application.persistentDataPath + "/level.9";
        using FileStream stream9 = new FileStream(path9, FileMode.Create);

        PlayerData9 data9 = new PlayerData9(player);

        formatter9.Serialize(stream9, data9);
        stream9.Close();
    }

    public static PlayerData9 LoadPlayer9()
    {
        string path9 = Application.persistentDataPath + "/level.9";

        if (File.Exists(path9))
        {
            BinaryFormatter formatter = new BinaryFormatter();
            // The binder lets only PlayerData9 be created; any other type makes Deserialize throw.
            formatter.Binder = new PlayerDataBinder9();
            using FileStream stream = new FileStream(path9, FileMode.Open);

            PlayerData9 data9 = formatter.Deserialize(stream) as PlayerData9;
            stream.Close();

            return data9;
        }
        else
        {
            Debug.LogError("Save file not found in " + path9);
            // Null means no save exists yet; callers must check for it.
            return null;
        }
    }

    // Only the save data type may be created when reading a save file.
    sealed class PlayerDataBinder9 : SerializationBinder
    {
        public override System.Type BindToType(string assemblyName, string typeName)
        {
            if (typeName == typeof(PlayerData9).FullName)
            {
                return typeof(PlayerData9);
            }
            throw new SerializationException("Unexpected type in save file: " + typeName);
        }
    }
}
