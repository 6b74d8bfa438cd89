/*
 * On trigger entry, UnlockLevel18 sets levelState18 to 1, and SaveSystem18 copies it into a
 * PlayerData18 and writes that as JSON to level.18 under the persistent data path. The
 * LevelManager found in Start then runs ActivateInfo18Canvas and ActivateButton18, and
 * LoadPlayer18 reads the same file back.
 */
using System.IO; 
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PlayerData18
{
    public int state18;


    public PlayerData18(UnlockLevel18 player)
    {

        state18 = player.levelState18;

    }


}

public static class SaveSystem18
{


    public static void SavePlayer18(UnlockLevel18 player)
    {
        string path = Application.persistentDataPath + "/level.18";

        PlayerData18 data = new PlayerData18(player);

        // This overwrites any earlier save, so after a trigger the file holds {"state18":1}.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }


    public static PlayerData18 LoadPlayer18()
    {
        string path = Application.persistentDataPath + "/level.18";
        // A missing file logs an error and returns null, so callers must check for null.
        if (File.Exists(path))
        {
            PlayerData18 data = JsonUtility.FromJson<PlayerData18>(File.ReadAllText(path));

            return data;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
}

public class UnlockLevel18 : MonoBehaviour
{
    private LevelManager ActivateStartCanvas;
    private LevelManager ActivateButton18;
    public int levelState18;

    // Start is called before the first frame update
    void Start()
    {

        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton18 = FindObjectOfType<LevelManager>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter()
    {
        // Set before saving because PlayerData18 copies this field when it is constructed.
        levelState18 = 1;
        SaveSystem18.SavePlayer18(this);

        ActivateStartCanvas.ActivateInfo18Canvas();
        ActivateButton18.ActivateButton18();
    }

}
