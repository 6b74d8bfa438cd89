/*
 * Any 2D trigger contact makes the shared level controller declare a loss.
 */
using UnityEngine;

public class SkullScript : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col)
    {
        LevelControlScript.instance.youLose();
    }
}
