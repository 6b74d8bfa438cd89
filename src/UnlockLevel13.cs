/*
 * On trigger entry, UnlockLevel13 sets levelState13 to 1, and SaveSystem13 copies it into a
 * PlayerData13 and writes that as JSON to level.13 under the persistent data path. The
 * LevelManager found in Start then runs ActivateInfo13Canvas and ActivateButton13, and
 * LoadPlayer13 reads the same file back.
 */
using System.IO; 
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PlayerData13
{
    public int state13;


    public PlayerData13(UnlockLevel13 player)
    {

        state13 = player.levelState13;

    }


}

public static class SaveSystem13
{


    public static void SavePlayer13(UnlockLevel13 player)
    {
        string path = Application.persistentDataPath + "/level.13";

        PlayerData13 data = new PlayerData13(player);

        // This overwrites any earlier save, so after a trigger the file holds {"state13":1}.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }


    public static PlayerData13 LoadPlayer13()
    {
        string path = Application.persistentDataPath + "/level.13";
        // A missing file logs an error and returns null, so callers must check for null.
        if (File.Exists(path))
        {
            PlayerData13 data = JsonUtility.FromJson<PlayerData13>(File.ReadAllText(path));

            return data;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
}

public class UnlockLevel13 : MonoBehaviour
{
    private LevelManager ActivateStartCanvas;
    private LevelManager ActivateButton13;
    public int levelState13;

    // Start is called before the first frame update
    void Start()
    {

        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton13 = FindObjectOfType<LevelManager>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter()
    {
        // Set before saving because PlayerData13 copies this field when it is constructed.
        levelState13 = 1;
        SaveSystem13.SavePlayer13(this);

        ActivateStartCanvas.ActivateInfo13Canvas();
        ActivateButton13.ActivateButton13();
    }

}
