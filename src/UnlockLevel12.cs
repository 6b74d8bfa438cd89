/*
 * On trigger entry, UnlockLevel12 sets levelState12 to 1, and SaveSystem12 copies it into a
 * PlayerData12 and writes that as JSON to level.12 under the persistent data path. The
 * LevelManager found in Start then runs ActivateInfo12Canvas and ActivateButton12, and
 * LoadPlayer12 reads the same file back.
 */
using System.IO; 
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PlayerData12
{
    public int state12;
    

    public PlayerData12(UnlockLevel12 player)
    {
       
        state12 = player.levelState12;
        
    }


}

public static class SaveSystem12
{


    public static void SavePlayer12(UnlockLevel12 player)
    {
        string path = Application.persistentDataPath + "/level.12";

        PlayerData12 data = new PlayerData12(player);

        // This overwrites any earlier save, so after a trigger the file holds {"state12":1}.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }


    public static PlayerData12 LoadPlayer12()
    {
        string path = Application.persistentDataPath + "/level.12";
        // A missing file logs an error and returns null, so callers must check for null.
        if (File.Exists(path))
        {
            PlayerData12 data = JsonUtility.FromJson<PlayerData12>(File.ReadAllText(path));

            return data;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
}

public class UnlockLevel12 : MonoBehaviour
{
    private LevelManager ActivateStartCanvas;
    private LevelManager ActivateButton12;
    public int levelState12;

    // Start is called before the first frame update
    void Start()
    {

        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton12 = FindObjectOfType<LevelManager>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter()
    {
        // Set before saving because PlayerData12 copies this field when it is constructed.
        levelState12 = 1;
        SaveSystem12.SavePlayer12(this);

        ActivateStartCanvas.ActivateInfo12Canvas();
        ActivateButton12.ActivateButton12();
    }

}
