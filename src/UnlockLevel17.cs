/*
 * On trigger entry, UnlockLevel17 sets levelState17 to 1, and SaveSystem17 copies it into a
 * PlayerData17 and writes that as JSON to level.17 under the persistent data path. The
 * LevelManager found in Start then runs ActivateInfo17Canvas and ActivateButton17, and
 * LoadPlayer17 reads the same file back.
 */
using System.IO; 
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PlayerData17
{
    public int state17;


    public PlayerData17(UnlockLevel17 player)
    {

        state17 = player.levelState17;

    }


}

public static class SaveSystem17
{


    public static void SavePlayer17(UnlockLevel17 player)
    {
        string path = Application.persistentDataPath + "/level.17";

        PlayerData17 data = new PlayerData17(player);

        // This overwrites any earlier save, so after a trigger the file holds {"state17":1}.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }


    public static PlayerData17 LoadPlayer17()
    {
        string path = Application.persistentDataPath + "/level.17";
        // A missing file logs an error and returns null, so callers must check for null.
        if (File.Exists(path))
        {
            PlayerData17 data = JsonUtility.FromJson<PlayerData17>(File.ReadAllText(path));

            return data;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
}

public class UnlockLevel17 : MonoBehaviour
{
    private LevelManager ActivateStartCanvas;
    private LevelManager ActivateButton17;
    public int levelState17;

    // Start is called before the first frame update
    void Start()
    {

        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton17 = FindObjectOfType<LevelManager>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter()
    {
        // Set before saving because PlayerData17 copies this field when it is constructed.
        levelState17 = 1;
        SaveSystem17.SavePlayer17(this);

        ActivateStartCanvas.ActivateInfo17Canvas();
        ActivateButton17.ActivateButton17();
    }

}
