/*
 * On each 3D trigger entry, reactivates PauseBug and shows solu1a and solu1b only when the saved
 * sol14 equals 1.
 */
using UnityEngine;

public class UnlockLevel14_s : MonoBehaviour
{
    public int s14;
    public GameObject solu1a;
    public GameObject solu1b;
    public GameObject PauseBug;
    
    void Start()
    {

    }
    
    void Update()
    {
    }
    
     void OnTriggerEnter()
    {
        PauseBug.SetActive(false);
        PauseBug.SetActive(true);
        PlayerData data = SaveSystem.LoadPlayer();
        // With no save file, data is null, so s14 becomes 0 and both objects are hidden.
        s14 = data?.sol14 ?? 0;
        if (s14 == 1)
        {
        solu1a.SetActive(true);
        solu1b.SetActive(true);
        }
        else{
        solu1a.SetActive(false);
        solu1b.SetActive(false);
        }
    }

}
