/*
 * Stores one int, an UnlockLevel10's levelState10, in its own file, level.10, apart from the main
 * save. PlayerData10 copies the value, SavePlayer10 overwrites the file, and LoadPlayer10 reads it
 * with a binder limited to PlayerData10 and returns null when the file is missing.
 */
using System.IO;
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;

[System.Serializable]
public class PlayerData10
{
    public int state10;

    public PlayerData10 (UnlockLevel10 player)
    {
        // The value is copied once, so later changes to levelState10 need another save.
        state10 = player.levelState10;
    }
}
public static class SaveSystem10
{
    public static void SavePlayer10 (UnlockLevel10 player)
    {
        BinaryFormatter formatter = new BinaryFormatter();
        string path = Application.persistentDataPath + "/level.10";
        using FileStream stream = new FileStream(path, FileMode.Create);
        
        PlayerData10 data = new PlayerData10(player);
        
        formatter.Serialize(stream, data);
        stream.Close();


    }

    public static PlayerData10 LoadPlayer10 ()
    {
        string path = Application.persistentDataPath + "/level.10";
        if (File.Exists(path))
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new SaveDataBinder(typeof(PlayerData10));
            using FileStream stream = new FileStream(path, FileMode.Open);

            PlayerData10 data = formatter.Deserialize(stream) as PlayerData10;
            stream.Close();

            return data;
        }
        else //Failsafe Check
        {
            Debug.LogError("Save file not found in " + path);
            // Callers get null, not a default state, before anything has been saved.
            return null;
        }
    }

}
