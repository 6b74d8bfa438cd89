/*
 * On trigger entry, sets level 10's state to 1, saves it, then shows the info canvas and level 10
 * button through the scene's LevelManager.
 */
using UnityEngine;

public class UnlockLevel10 : MonoBehaviour
{

    LevelManager ActivateStartCanvas;
    LevelManager ActivateButton10;
    public int levelState10 = 0;
    void Start()
    {
        ActivateStartCanvas = FindObjectOfType<LevelManager>();
        ActivateButton10 = FindObjectOfType<LevelManager>();
    }


    // Update is called once per frame
    void Update()
    {
       
    }
        
        void OnTriggerEnter()
    {
        levelState10 = 1;
        // The save runs after the state change, so it stores 1.
        SaveSystem10.SavePlayer10(this);
        ActivateStartCanvas.ActivateInfo10Canvas();
        ActivateButton10.ActivateButton10();
       
    }
     
}
