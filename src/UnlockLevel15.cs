/*
 * On trigger entry, UnlockLevel15 sets levelState15 to 1, and SaveSystem15 copies it into a
 * PlayerData15 and writes that as JSON to level.15 under the persistent data path. The
 * LevelManager found in Start then runs ActivateInfo15Canvas and ActivateButton15, and
 * LoadPlayer15 reads the same file back.
 */
using System.IO; 
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PlayerData15
{
    public int state15;


    public PlayerData15(UnlockLevel15 player)
    {

        state15 = player.levelState15;

    }


}

public static class SaveSystem15
{


    public static void SavePlayer15(UnlockLevel15 player)
    {
        string path = Application.persistentDataPath + "/level.15";

        PlayerData15 data = new PlayerData15(player);

        // This overwrites any earlier save, so after a trigger the file holds {"state15":1}.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }


    public static PlayerData15 LoadPlayer15()
    {
        string path = Application.persistentDataPath + "/level.15";
        // A missing file logs an error and returns null, so callers must check for null.
        if (File.Exists(path))
        {
            PlayerData15 data = JsonUtility.FromJson<PlayerData15>(File.ReadAllText(path));

            return data;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
}

public class UnlockLevel15 : MonoBehaviour
{
    private LevelManager ActivateStartCanvas;
    private LevelManager ActivateButton15;
    public int levelState15;

    // Start is called before the first frame update
    void Start()
    {

        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton15 = FindObjectOfType<LevelManager>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter()
    {
        // Set before saving because PlayerData15 copies this field when it is constructed.
        levelState15 = 1;
        SaveSystem15.SavePlayer15(this);

        ActivateStartCanvas.ActivateInfo15Canvas();
        ActivateButton15.ActivateButton15();
    }

}
