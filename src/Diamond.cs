using UnityEngine;

public class Diamond : MonoBehaviour
{

    private LevelManager theLevelManager;

    public int diamondValue;

    // Start is called before the first frame update
    void Start()
    {
        // Overrides any Inspector value, so every diamond counts as exactly 1.
        diamondValue = 1;
        theLevelManager = FindObjectOfType<LevelManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        // Only objects tagged Player collect; the diamond is then removed from the scene.
        if (other.tag == "Player")
        {
            theLevelManager.AddDiamonds(diamondValue);
            Destroy(gameObject);
        }
    }
}
