/*
 * Stores one int, an UnlockLevel11's levelState11, in its own file, level.11, apart from the main
 * save. PlayerData11 copies the value, SavePlayer11 overwrites the file, and LoadPlayer11 reads it
 * with a binder limited to PlayerData11 and returns null when the file is missing.
 */
using System.IO;
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;

[System.Serializable]
public class PlayerData11
{
    public int state11;

    public PlayerData11 (UnlockLevel11 player)
    {
        // The value is copied once, so later changes to levelState11 need another save.
        state11 = player.levelState11;
    }
}
public static class SaveSystem11
{
    public static void SavePlayer11 (UnlockLevel11 player)
    {
        BinaryFormatter formatter = new BinaryFormatter();
        string path = Application.persistentDataPath + "/level.11";
        using FileStream stream = new FileStream(path, FileMode.Create);
        
        PlayerData11 data = new PlayerData11(player);
        
        formatter.Serialize(stream, data);
        stream.Close();


    }

    public static PlayerData11 LoadPlayer11 ()
    {
        string path = Application.persistentDataPath + "/level.11";
        if (File.Exists(path))
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new SaveDataBinder(typeof(PlayerData11));
            using FileStream stream = new FileStream(path, FileMode.Open);

            PlayerData11 data = formatter.Deserialize(stream) as PlayerData11;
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
