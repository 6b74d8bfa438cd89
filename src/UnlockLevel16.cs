/*
 * On trigger entry, UnlockLevel16 sets levelState16 to 1, and SaveSystem16 copies it into a
 * PlayerData16 and writes that as JSON to level.16 under the persistent data path. The
 * LevelManager found in Start then runs ActivateInfo16Canvas and ActivateButton16, and
 * LoadPlayer16 reads the same file back.
 */
using System.IO; 
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PlayerData16
{
    public int state16;


    public PlayerData16(UnlockLevel16 player)
    {

        state16 = player.levelState16;

    }


}

public static class SaveSystem16
{


    public static void SavePlayer16(UnlockLevel16 player)
    {
        string path = Application.persistentDataPath + "/level.16";

        PlayerData16 data = new PlayerData16(player);

        // This overwrites any earlier save, so after a trigger the file holds {"state16":1}.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }


    public static PlayerData16 LoadPlayer16()
    {
        string path = Application.persistentDataPath + "/level.16";
        // A missing file logs an error and returns null, so callers must check for null.
        if (File.Exists(path))
        {
            PlayerData16 data = JsonUtility.FromJson<PlayerData16>(File.ReadAllText(path));

            return data;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
}

public class UnlockLevel16 : MonoBehaviour
{
    private LevelManager ActivateStartCanvas;
    private LevelManager ActivateButton16;
    public int levelState16;

    // Start is called before the first frame update
    void Start()
    {

        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton16 = FindObjectOfType<LevelManager>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter()
    {
        // Set before saving because PlayerData16 copies this field when it is constructed.
        levelState16 = 1;
        SaveSystem16.SavePlayer16(this);

        ActivateStartCanvas.ActivateInfo16Canvas();
        ActivateButton16.ActivateButton16();
    }

}
