using UnityEngine;

public class Star : MonoBehaviour
{

    private LevelManager theLevelManager;

    public int starValue;

    // Start is called before the first frame update
    void Start()
    {
        // Overrides any Inspector value, so every star counts as exactly 1.
        starValue = 1;
        theLevelManager = FindObjectOfType<LevelManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        // Only objects tagged Player collect; the star is then removed from the scene.
        if (other.tag == "Player")
        {
            theLevelManager.AddStars(starValue);
            Destroy(gameObject);
        }
    }
}
