/*
 * When something enters this trigger, it unlocks level 8, saves that state and has the scene's
 * LevelManager show the level 8 canvas and button.
 */
using UnityEngine;

public class UnlockLevel8 : MonoBehaviour
{
    LevelManager ActivateStartCanvas;
    LevelManager ActivateButton8;
    public int levelState8;
    void Start()
    {
        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton8 = FindObjectOfType<LevelManager>();
    }


    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter()
    {
        // Set before the save, which copies this value.
        levelState8 = 1;
        SaveSystem8.SavePlayer8(this);
        ActivateStartCanvas.ActivateInfo8Canvas();
        ActivateButton8.ActivateButton8();

    }
}
