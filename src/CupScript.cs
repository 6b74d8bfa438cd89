/*
 * Any 2D trigger entering this object's collider calls the level's win routine.
 */
using UnityEngine;
using UnityEngine.UI;

public class CupScript : MonoBehaviour
{


    void OnTriggerEnter2D(Collider2D col) {
        LevelControlScript.instance.youWin();
    }


}
