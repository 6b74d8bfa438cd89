/*
 * Stores level 7's unlock state in a binary file in the persistent data folder and reads it back.
 * SavePlayer7 copies the component's state into a PlayerData7 and serializes it; LoadPlayer7
 * deserializes the same file, and both methods build the same path.
 */
using System.IO;
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
public static class SaveSystem7
{
    public static void SavePlayer7(UnlockLevel7 player)
    {
        BinaryFormatter formatter7 = new BinaryFormatter();
        // FileMode.Create below replaces any earlier save at this path.
        string path7 = Application.persistentDataPath + "/level.7";
        using FileStream stream7 = new FileStream(path7, FileMode.Create);

        PlayerData7 data7 = new PlayerData7(player);

        formatter7.Serialize(stream7, data7);
        stream7.Close();
    }

    public static PlayerData7 LoadPlayer7()
    {
        string path7 = Application.persistentDataPath + "/level.7";

        if (File.Exists(path7))
        {
            BinaryFormatter formatter = new BinaryFormatter();
            // The binder lets only PlayerData7 be created; any other type makes Deserialize throw.
            formatter.Binder = new PlayerDataBinder7();
            using FileStream stream = new FileStream(path7, FileMode.Open);

            PlayerData7 data7 = formatter.Deserialize(stream) as PlayerData7;
            stream.Close();

            return data7;
        }
        else
        {
            Debug.LogError("Save file not found in " + path7);
            // Null means no save exists yet; callers must check for it.
            return null;
        }
    }

    // Only the save data type may be created when reading a save file.
    sealed class PlayerDataBinder7 : SerializationBinder
    {
        public override System.Type BindToType(string assemblyName, string typeName)
        {
            if (typeName == typeof(PlayerData7).FullName)
            {
                return typeof(PlayerData7);
            }
            throw new SerializationException("Unexpected type in save file: " + typeName);
        }
    }
}
