/*
 * Lets the player drag this object with the mouse and raises an event on press, move and release.
 * On press it stores the grab offset and the starting position in the shared GameManager. While
 * dragging it keeps that offset under the cursor. On release it puts the object back at the stored
 * position, turns on the colliders of objects named s1, s2 and dot1, and sets b_gift_p_1.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class Drag1 : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;

    public event System.Action ActionDownEvent;

    public event System.Action ActionMoveEvent;

    public event System.Action ActionUpEvent;

    private void OnMouseDown()
    {
        // The offset keeps the point that was grabbed under the cursor, so the pivot does not jump
        // to the mouse.
        offset =
            gameObject.transform.position -
            Camera.main.ScreenToWorldPoint(
                new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        GameManager.Instance.is_old_position = gameObject.transform.position;

    }

    private void OnMouseDrag()
    {
        var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    private void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        // The object always goes back to where the press began, so a drop never leaves it moved.
        gameObject.transform.position = GameManager.Instance.is_old_position;
        GameObject.Find("s1").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("s2").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("dot1").GetComponent<BoxCollider2D>().enabled = true;
        GameManager.Instance.b_gift_p_1 = true;
    }
}
