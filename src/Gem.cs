using UnityEngine;

public class Gem : MonoBehaviour
{

    private LevelManager theLevelManager;

    public int gemValue;

    // Start is called before the first frame update
    void Start()
    {
        // Overrides any Inspector value, so every gem counts as exactly 1.
        gemValue = 1;
        theLevelManager = FindObjectOfType<LevelManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        // Only objects tagged Player collect; the gem is then removed from the scene.
        if (other.tag == "Player")
        {
            theLevelManager.AddGems(gemValue);
            Destroy(gameObject);
        }
    }
}
