/*
 * On trigger entry, UnlockLevel2 sets levelState2 to 1, and SaveSystem2 copies it into a
 * PlayerData2 and writes that as JSON to level.2 under the persistent data path. The LevelManager
 * found in Start then runs ActivateInfo2Canvas and ActivateButton2, and LoadPlayer2 reads the same
 * file back.
 */
using System.IO; 
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PlayerData2
{
    public int state2;


    public PlayerData2(UnlockLevel2 player)
    {

        state2 = player.levelState2;

    }


}

public static class SaveSystem2
{


    public static void SavePlayer2(UnlockLevel2 player)
    {
        string path = Application.persistentDataPath + "/level.2";

        PlayerData2 data = new PlayerData2(player);

        // This overwrites any earlier save, so after a trigger the file holds {"state2":1}.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }


    public static PlayerData2 LoadPlayer2()
    {
        string path = Application.persistentDataPath + "/level.2";
        // A missing file logs an error and returns null, so callers must check for null.
        if (File.Exists(path))
        {
            PlayerData2 data = JsonUtility.FromJson<PlayerData2>(File.ReadAllText(path));

            return data;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
}

public class UnlockLevel2 : MonoBehaviour
{
    private LevelManager ActivateStartCanvas;
    private LevelManager ActivateButton2;
    public int levelState2;

    // Start is called before the first frame update
    void Start()
    {

        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton2 = FindObjectOfType<LevelManager>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter()
    {
        // Set before saving because PlayerData2 copies this field when it is constructed.
        levelState2 = 1;
        SaveSystem2.SavePlayer2(this);

        ActivateStartCanvas.ActivateInfo2Canvas();
        ActivateButton2.ActivateButton2();
    }

}
