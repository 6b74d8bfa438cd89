/*
 * Shows the active scene's build index as "Level N", e.g. index 3 gives "Level 3".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class LevelNumberScript : MonoBehaviour
{
    private Text text;
    private int sceneIndex;
    
    void Start()
    {
        text = GetComponent<Text>();
        // Read once in Start; the text is rewritten every frame.
        sceneIndex = SceneManager.GetActiveScene().buildIndex;
    }

    
    void Update()
    {
        text.text = "Level " + sceneIndex;
    }
}
