/*
 * Stores level 8's unlock state in a binary file in the persistent data folder and reads it back.
 * SavePlayer8 copies the component's state into a PlayerData8 and serializes it; LoadPlayer8
 * deserializes the same file, and both methods build the same path.
 */
using System.IO;
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public static class SaveSystem8
{
    public static void SavePlayer8(UnlockLevel8 player)
    {
        BinaryFormatter formatter8 = new BinaryFormatter();
        // FileMode.Create below replaces any earlier save at this path.
        string path8 = Application.persistentDataPath + "/level.8";
        using FileStream stream8 = new FileStream(path8, FileMode.Create);

        PlayerData8 data8 = new PlayerData8(player);

        formatter8.Serialize(stream8, data8);
        stream8.Close();
    }

    public static PlayerData8 LoadPlayer8()
    {
        string path8 = Application.persistentDataPath + "/level.8";

        if (File.Exists(path8))
        {
            BinaryFormatter formatter = new BinaryFormatter();
            // The binder lets only PlayerData8 be created; any other type makes Deserialize throw.
            formatter.Binder = new PlayerDataBinder8();
            using FileStream stream = new FileStream(path8, FileMode.Open);

            PlayerData8 data8 = formatter.Deserialize(stream) as PlayerData8;
            stream.Close();

            return data8;
        }
        else
        {
            Debug.LogError("Save file not found in " + path8);
            // Null means no save exists yet; callers must check for it.
            return null;
        }
    }

    // Only the save data type may be created when reading a save file.
    sealed class PlayerDataBinder8 : SerializationBinder
    {
        public override System.Type BindToType(string assemblyName, string typeName)
        {
            if (typeName == typeof(PlayerData8).FullName)
            {
                return typeof(PlayerData8);
            }
            throw new SerializationException("Unexpected type in save file: " + typeName);
        }
    }
}
