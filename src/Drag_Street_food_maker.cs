using UnityEngine;

/// <summary>
/// Drag of every street-food item. The drop targets destroy this component when the item arrives,
/// so the item stays where the target puts it; released anywhere else it goes back to where the
/// drag began.
/// </summary>
public class Drag_Street_food_maker : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;

    private void OnMouseDown()
    {
        offset =
            gameObject.transform.position -
            Camera.main.ScreenToWorldPoint(
                new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        GameManager.Instance.is_old_position_street_maker = gameObject.transform.position;
    }

    private void OnMouseDrag()
    {
        var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        transform.position = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
    }

    private void OnMouseUp()
    {
        gameObject.transform.position = GameManager.Instance.is_old_position_street_maker;
    }
}
