/*
 * Moves a Rigidbody2D horizontally from the horizontal input axis at five units per second.
 */
using UnityEngine;

public class PlayerMoveScript : MonoBehaviour
{


    private Rigidbody2D rb;
    private float dirX;
    
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    private void Update()
    {
        dirX = Input.GetAxis("Horizontal");
    }

    private void FixedUpdate()
    {
        // The vertical speed is forced to zero every physics step, so gravity never builds up; an
        // axis value of 0.5 gives 2.5.
        rb.velocity = new Vector2(dirX * 5f, 0);
        
        
    }
}
