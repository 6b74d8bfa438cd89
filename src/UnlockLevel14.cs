/*
 * On trigger entry, UnlockLevel14 sets levelState14 to 1, and SaveSystem14 copies it into a
 * PlayerData14 and writes that as JSON to level.14 under the persistent data path. The
 * LevelManager found in Start then runs ActivateInfo14Canvas and ActivateButton14, and
 * LoadPlayer14 reads the same file back.
 */
using System.IO; 
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PlayerData14
{
    public int state14;


    public PlayerData14(UnlockLevel14 player)
    {

        state14 = player.levelState14;

    }


}

public static class SaveSystem14
{


    public static void SavePlayer14(UnlockLevel14 player)
    {
        string path = Application.persistentDataPath + "/level.14";

        PlayerData14 data = new PlayerData14(player);

        // This overwrites any earlier save, so after a trigger the file holds {"state14":1}.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }


    public static PlayerData14 LoadPlayer14()
    {
        string path = Application.persistentDataPath + "/level.14";
        // A missing file logs an error and returns null, so callers must check for null.
        if (File.Exists(path))
        {
            PlayerData14 data = JsonUtility.FromJson<PlayerData14>(File.ReadAllText(path));

            return data;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
}

public class UnlockLevel14 : MonoBehaviour
{
    private LevelManager ActivateStartCanvas;
    private LevelManager ActivateButton14;
    public int levelState14;

    // Start is called before the first frame update
    void Start()
    {

        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton14 = FindObjectOfType<LevelManager>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter()
    {
        // Set before saving because PlayerData14 copies this field when it is constructed.
        levelState14 = 1;
        SaveSystem14.SavePlayer14(this);

        ActivateStartCanvas.ActivateInfo14Canvas();
        ActivateButton14.ActivateButton14();
    }

}
