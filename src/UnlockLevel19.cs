/*
 * On trigger entry, UnlockLevel19 sets levelState19 to 1, and SaveSystem19 copies it into a
 * PlayerData19 and writes that as JSON to level.19 under the persistent data path. The
 * LevelManager found in Start then runs ActivateInfo19Canvas and ActivateButton19, and
 * LoadPlayer19 reads the same file back.
 */
using System.IO; 
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PlayerData19
{
    public int state19;


    public PlayerData19(UnlockLevel19 player)
    {

        state19 = player.levelState19;

    }


}

public static class SaveSystem19
{


    public static void SavePlayer19(UnlockLevel19 player)
    {
        string path = Application.persistentDataPath + "/level.19";

        PlayerData19 data = new PlayerData19(player);

        // This overwrites any earlier save, so after a trigger the file holds {"state19":1}.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }


    public static PlayerData19 LoadPlayer19()
    {
        string path = Application.persistentDataPath + "/level.19";
        // A missing file logs an error and returns null, so callers must check for null.
        if (File.Exists(path))
        {
            PlayerData19 data = JsonUtility.FromJson<PlayerData19>(File.ReadAllText(path));

            return data;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
}

public class UnlockLevel19 : MonoBehaviour
{
    private LevelManager ActivateStartCanvas;
    private LevelManager ActivateButton19;
    public int levelState19;

    // Start is called before the first frame update
    void Start()
    {

        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton19 = FindObjectOfType<LevelManager>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter()
    {
        // Set before saving because PlayerData19 copies this field when it is constructed.
        levelState19 = 1;
        SaveSystem19.SavePlayer19(this);

        ActivateStartCanvas.ActivateInfo19Canvas();
        ActivateButton19.ActivateButton19();
    }

}
