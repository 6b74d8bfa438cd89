using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Pause : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(TogglePause);
    }

    public void TogglePause()
    {
        // Any nonzero scale, such as 0.5, pauses; from 0 it always resumes at 1.
        Time.timeScale = Mathf.Approximately(Time.timeScale, 0f) ? 1f : 0f;
    }
}
