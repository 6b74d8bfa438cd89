using UnityEngine;

/// <summary>
/// Goal trigger for a level. Entering it marks level 7 unlocked, saves that, and updates the menu.
/// </summary>
public class UnlockLevel7 : MonoBehaviour
{


    LevelManager ActivateStartCanvas;
    LevelManager ActivateButton7;
    public int levelState7;

    // Start is called before the first frame update
    void Start()
    {
        // Both fields end up holding the same first LevelManager found.
        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton7 = FindObjectOfType<LevelManager>();
    }


    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter()
    {
        // Set before saving because PlayerData7 copies this field when built.
        levelState7 = 1;
        SaveSystem7.SavePlayer7(this);
        ActivateStartCanvas.ActivateInfo7Canvas();
        ActivateButton7.ActivateButton7();

    }
}
