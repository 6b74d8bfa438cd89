/*
 * When something enters this trigger, it unlocks level 9, saves that state and has the scene's
 * LevelManager show the level 9 canvas and button.
 */
using UnityEngine;

public class UnlockLevel9 : MonoBehaviour
{
    LevelManager ActivateStartCanvas;
    LevelManager ActivateButton9;
    public int levelState9;

    void Start()
    {
        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton9 = FindObjectOfType<LevelManager>();
    }


    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter()
    {
        // Set before the save, which copies this value.
        levelState9 = 1;
        SaveSystem9.SavePlayer9(this);
        ActivateStartCanvas.ActivateInfo9Canvas();
        ActivateButton9.ActivateButton9();
    }
}
