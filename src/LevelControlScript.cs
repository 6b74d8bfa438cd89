using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Wins or loses the level scene it wakes in. A level's build index is its number, so the next
/// level is the next scene in build order.
/// </summary>
public class LevelControlScript : MonoBehaviour
{
    public static LevelControlScript instance;

    void Awake()
    {
        instance = this;
    }

    public void youWin()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void youLose()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
