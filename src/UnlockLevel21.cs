/*
 * On trigger entry, UnlockLevel21 sets levelState21 to 1, and SaveSystem21 copies it into a
 * PlayerData21 and writes that as JSON to level.21 under the persistent data path. The
 * LevelManager found in Start then runs FinishedAllAvailableLevelsCanvas20 only, and LoadPlayer21
 * reads the same file back.
 */
using System.IO; 
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PlayerData21
{
    public int state21;


    public PlayerData21(UnlockLevel21 player)
    {

        state21 = player.levelState21;

    }


}

public static class SaveSystem21
{


    public static void SavePlayer21(UnlockLevel21 player)
    {
        string path = Application.persistentDataPath + "/level.21";

        PlayerData21 data = new PlayerData21(player);

        // This overwrites any earlier save, so after a trigger the file holds {"state21":1}.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }


    public static PlayerData21 LoadPlayer21()
    {
        string path = Application.persistentDataPath + "/level.21";
        // A missing file logs an error and returns null, so callers must check for null.
        if (File.Exists(path))
        {
            PlayerData21 data = JsonUtility.FromJson<PlayerData21>(File.ReadAllText(path));

            return data;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
}

public class UnlockLevel21 : MonoBehaviour
{
    private LevelManager FinishedAllAvailableLevels20;
    private LevelManager ActivateButton21;
    public int levelState21;

    // Start is called before the first frame update
    void Start()
    {

        FinishedAllAvailableLevels20 = FindObjectOfType<LevelManager>();
        ActivateButton21 = FindObjectOfType<LevelManager>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter()
    {
        // Set before saving because PlayerData21 copies this field when it is constructed.
        levelState21 = 1;
        SaveSystem21.SavePlayer21(this);

        FinishedAllAvailableLevels20.FinishedAllAvailableLevelsCanvas20();
        
    }

}
