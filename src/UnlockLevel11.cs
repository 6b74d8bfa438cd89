/*
 * On trigger entry, sets levelState11 to 1, hands this component to SaveSystem11.SavePlayer11,
 * then has the LevelManager found in Start run FinishedAllAvailableLevelsCanvas and
 * ActivateButton11.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UnlockLevel11 : MonoBehaviour
{
    private LevelManager ActivateFinishedLevelsCanvas;
    private LevelManager ActivateButton11;
    public int levelState11;  
    
    // Start is called before the first frame update
    void Start()
    {
       
        // Both fields receive the same LevelManager instance.
        ActivateFinishedLevelsCanvas = FindObjectOfType<LevelManager>();
        ActivateButton11 = FindObjectOfType<LevelManager>();
       
       
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter()
    {
        levelState11 = 1;
        SaveSystem11.SavePlayer11(this);

        ActivateFinishedLevelsCanvas.FinishedAllAvailableLevelsCanvas();
        ActivateButton11.ActivateButton11();
    }

}
