/*
 * On trigger entry, UnlockLevel20 sets levelState20 to 1, and SaveSystem20 copies it into a
 * PlayerData20 and writes that as JSON to level.20 under the persistent data path. The
 * LevelManager found in Start then runs ActivateInfo20Canvas and ActivateButton20, and
 * LoadPlayer20 reads the same file back.
 */
using System.IO; 
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PlayerData20
{
    public int state20;


    public PlayerData20(UnlockLevel20 player)
    {

        state20 = player.levelState20;

    }


}

public static class SaveSystem20
{


    public static void SavePlayer20(UnlockLevel20 player)
    {
        string path = Application.persistentDataPath + "/level.20";

        PlayerData20 data = new PlayerData20(player);

        // This overwrites any earlier save, so after a trigger the file holds {"state20":1}.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }


    public static PlayerData20 LoadPlayer20()
    {
        string path = Application.persistentDataPath + "/level.20";
        // A missing file logs an error and returns null, so callers must check for null.
        if (File.Exists(path))
        {
            PlayerData20 data = JsonUtility.FromJson<PlayerData20>(File.ReadAllText(path));

            return data;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
}

public class UnlockLevel20 : MonoBehaviour
{
    private LevelManager ActivateStartCanvas;
    private LevelManager ActivateButton20;
    public int levelState20;

    // Start is called before the first frame update
    void Start()
    {

        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton20 = FindObjectOfType<LevelManager>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter()
    {
        // Set before saving because PlayerData20 copies this field when it is constructed.
        levelState20 = 1;
        SaveSystem20.SavePlayer20(this);

        ActivateStartCanvas.ActivateInfo20Canvas();
        ActivateButton20.ActivateButton20();
    }

}
