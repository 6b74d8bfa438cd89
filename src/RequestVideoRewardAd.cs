/*
 * Finds the scene's ADManager at Start, then shows a reward video on each 3D trigger entry.
 */
using UnityEngine;

public class RequestVideoRewardAd : MonoBehaviour {

   ADManager StartAd;
  
   

    private void Start()
    {
        StartAd = FindObjectOfType<ADManager>();
    }
    private void Update()
    {

    }

    void OnTriggerEnter()
    {
        StartAd.Display_Reward_Video();
    }

}
