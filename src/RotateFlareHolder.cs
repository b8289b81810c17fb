/*
 * Spins the object all the time on three axes, each at a fixed speed in degrees per second.
 */
using UnityEngine;

public class RotateFlareHolder : MonoBehaviour
{
    void Update()
    {
        // Scaling by deltaTime makes 60 mean degrees per second rather than per frame.
        transform.Rotate(Vector3.down * Time.deltaTime * 60.0f);
        transform.Rotate(Vector3.left * Time.deltaTime * 30.0f);
        transform.Rotate(Vector3.back * Time.deltaTime * 12.0f);
    }
}
