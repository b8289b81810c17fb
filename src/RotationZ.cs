using UnityEngine;

/// <summary>
/// Spins the object around Z each frame by speed times 100000 degrees.
/// </summary>
public class RotationZ : MonoBehaviour 
{
	public float speed = 100000;

	// Use this for initialization
	void Start () 
	{
	}
    
	// Update is called once per frame
	void Update () 
	{
        transform.Rotate(0f, 0f, speed * 100000);
    }
}
