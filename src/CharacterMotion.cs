/*
 * Turns the object to face the horizontal input direction and passes the input's size to the
 * animator's Forward parameter each frame.
 */
using UnityEngine;

public class CharacterMotion : MonoBehaviour
{
    private Animator animator;

    void Start()
    {
        animator = GetComponent<Animator>();
    }

    void Update()
    {
        float x = Input.GetAxis("Horizontal");

        var angles = transform.localEulerAngles;

        // At exactly zero input neither branch runs, so the object keeps its last facing.
        if (x < 0)
        {
            angles.y = 180;
        }
        else if (x > 0)
        {
            angles.y = 0;
        }

        transform.localRotation = Quaternion.Euler(angles);

        animator.SetFloat("Forward", Mathf.Abs(x));
    }
}
