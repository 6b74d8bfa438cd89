/*
 * On trigger entry, UnlockLevel4 sets levelState4 to 1, and SaveSystem4 copies it into a
 * PlayerData4 and writes that as JSON to level.4 under the persistent data path. The LevelManager
 * found in Start then runs ActivateInfo4Canvas and ActivateButton4, and LoadPlayer4 reads the same
 * file back.
 */
using System.IO; 
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PlayerData4
{
    public int state4;


    public PlayerData4(UnlockLevel4 player)
    {

        state4 = player.levelState4;

    }


}

public static class SaveSystem4
{


    public static void SavePlayer4(UnlockLevel4 player)
    {
        string path = Application.persistentDataPath + "/level.4";

        PlayerData4 data = new PlayerData4(player);

        // This overwrites any earlier save, so after a trigger the file holds {"state4":1}.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }


    public static PlayerData4 LoadPlayer4()
    {
        string path = Application.persistentDataPath + "/level.4";
        // A missing file logs an error and returns null, so callers must check for null.
        if (File.Exists(path))
        {
            PlayerData4 data = JsonUtility.FromJson<PlayerData4>(File.ReadAllText(path));

            return data;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
}

public class UnlockLevel4 : MonoBehaviour
{
    private LevelManager ActivateStartCanvas;
    private LevelManager ActivateButton4;
    public int levelState4;

    // Start is called before the first frame update
    void Start()
    {

        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton4 = FindObjectOfType<LevelManager>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter()
    {
        // Set before saving because PlayerData4 copies this field when it is constructed.
        levelState4 = 1;
        SaveSystem4.SavePlayer4(this);

        ActivateStartCanvas.ActivateInfo4Canvas();
        ActivateButton4.ActivateButton4();
    }

}
