/*
 * Moves the object each frame in its local plane from the joystick; normalizing gives full speed
 * at any tilt.
 */
using UnityEngine;

public class PlayerExample : MonoBehaviour
{
    public float moveSpeed;
    public Joystick joystick;

    private void Update()
    {
        Vector3 direction = (transform.right * joystick.Horizontal + transform.forward * joystick.Vertical).normalized;
        transform.Translate(direction * moveSpeed * Time.deltaTime);
    }
}
