/*
 * On trigger entry, UnlockLevel5 sets levelState5 to 1, and SaveSystem5 copies it into a
 * PlayerData5 and writes that as JSON to level.5 under the persistent data path. The LevelManager
 * found in Start then runs ActivateInfo5Canvas and ActivateButton5, and LoadPlayer5 reads the same
 * file back.
 */
using System.IO; 
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PlayerData5
{
    public int state5;


    public PlayerData5(UnlockLevel5 player)
    {

        state5 = player.levelState5;

    }


}

public static class SaveSystem5
{


    public static void SavePlayer5(UnlockLevel5 player)
    {
        string path = Application.persistentDataPath + "/level.5";

        PlayerData5 data = new PlayerData5(player);

        // This overwrites any earlier save, so after a trigger the file holds {"state5":1}.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }


    public static PlayerData5 LoadPlayer5()
    {
        string path = Application.persistentDataPath + "/level.5";
        // A missing file logs an error and returns null, so callers must check for null.
        if (File.Exists(path))
        {
            PlayerData5 data = JsonUtility.FromJson<PlayerData5>(File.ReadAllText(path));

            return data;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
}

public class UnlockLevel5 : MonoBehaviour
{
    private LevelManager ActivateStartCanvas;
    private LevelManager ActivateButton5;
    public int levelState5;

    // Start is called before the first frame update
    void Start()
    {

        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton5 = FindObjectOfType<LevelManager>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter()
    {
        // Set before saving because PlayerData5 copies this field when it is constructed.
        levelState5 = 1;
        SaveSystem5.SavePlayer5(this);

        ActivateStartCanvas.ActivateInfo5Canvas();
        ActivateButton5.ActivateButton5();
    }

}
