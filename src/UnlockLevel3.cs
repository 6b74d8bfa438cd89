/*
 * On trigger entry, UnlockLevel3 sets levelState3 to 1, and SaveSystem3 copies it into a
 * PlayerData3 and writes that as JSON to level.3 under the persistent data path. The LevelManager
 * found in Start then runs ActivateInfo3Canvas and ActivateButton3, and LoadPlayer3 reads the same
 * file back.
 */
using System.IO; 
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PlayerData3
{
    public int state3;


    public PlayerData3(UnlockLevel3 player)
    {

        state3 = player.levelState3;

    }


}

public static class SaveSystem3
{


    public static void SavePlayer3(UnlockLevel3 player)
    {
        string path = Application.persistentDataPath + "/level.3";

        PlayerData3 data = new PlayerData3(player);

        // This overwrites any earlier save, so after a trigger the file holds {"state3":1}.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }


    public static PlayerData3 LoadPlayer3()
    {
        string path = Application.persistentDataPath + "/level.3";
        // A missing file logs an error and returns null, so callers must check for null.
        if (File.Exists(path))
        {
            PlayerData3 data = JsonUtility.FromJson<PlayerData3>(File.ReadAllText(path));

            return data;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
}

public class UnlockLevel3 : MonoBehaviour
{
    private LevelManager ActivateStartCanvas;
    private LevelManager ActivateButton3;
    public int levelState3;

    // Start is called before the first frame update
    void Start()
    {

        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton3 = FindObjectOfType<LevelManager>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter()
    {
        // Set before saving because PlayerData3 copies this field when it is constructed.
        levelState3 = 1;
        SaveSystem3.SavePlayer3(this);

        ActivateStartCanvas.ActivateInfo3Canvas();
        ActivateButton3.ActivateButton3();
    }

}
