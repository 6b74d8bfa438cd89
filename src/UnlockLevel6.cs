/*
 * On trigger entry, UnlockLevel6 sets levelState6 to 1, and SaveSystem6 copies it into a
 * PlayerData6 and writes that as JSON to level.6 under the persistent data path. The LevelManager
 * found in Start then runs ActivateInfo6Canvas and ActivateButton6, and LoadPlayer6 reads the same
 * file back.
 */
using System.IO; 
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PlayerData6
{
    public int state6;


    public PlayerData6(UnlockLevel6 player)
    {

        state6 = player.levelState6;

    }


}

public static class SaveSystem6
{


    public static void SavePlayer6(UnlockLevel6 player)
    {
        string path = Application.persistentDataPath + "/level.6";

        PlayerData6 data = new PlayerData6(player);

        // This overwrites any earlier save, so after a trigger the file holds {"state6":1}.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }


    public static PlayerData6 LoadPlayer6()
    {
        string path = Application.persistentDataPath + "/level.6";
        // A missing file logs an error and returns null, so callers must check for null.
        if (File.Exists(path))
        {
            PlayerData6 data = JsonUtility.FromJson<PlayerData6>(File.ReadAllText(path));

            return data;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
}

public class UnlockLevel6 : MonoBehaviour
{
    private LevelManager ActivateStartCanvas;
    private LevelManager ActivateButton6;
    public int levelState6;

    // Start is called before the first frame update
    void Start()
    {

        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton6 = FindObjectOfType<LevelManager>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter()
    {
        // Set before saving because PlayerData6 copies this field when it is constructed.
        levelState6 = 1;
        SaveSystem6.SavePlayer6(this);

        ActivateStartCanvas.ActivateInfo6Canvas();
        ActivateButton6.ActivateButton6();
    }

}
