using UnityEngine;

/// <summary>
/// Drag of the ketchup bottle (toppings scene) and of the tray (oven scene). Dropped on its target
/// the item stays and the scene's step starts; released anywhere else it goes back to where the
/// drag began. The two oven flags tell the tray's drops apart: into the oven before baking, into
/// the box once dragpizza has set the second flag.
/// </summary>
public class Drag1_pizza_dellivery : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    private bool dropped;

    private void OnMouseDown()
    {
        offset =
            gameObject.transform.position -
            Camera.main.ScreenToWorldPoint(
                new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        GameManager.Instance.is_old_position_pizza_dellivery = gameObject.transform.position;
    }

    private void OnMouseDrag()
    {
        if (dropped)
        {
            return;
        }
        var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        transform.position = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
    }

    private void OnMouseUp()
    {
        if (!dropped)
        {
            gameObject.transform.position = GameManager.Instance.is_old_position_pizza_dellivery;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (dropped)
        {
            return;
        }
        var toping = FindObjectOfType<topingscript_pizza_dellivery>();
        var oven = FindObjectOfType<ovenscript>();
        if (other.gameObject.name == "dough" && toping != null && toping.ktcp == gameObject)
        {
            // ketchpwork tilts the bottle where it was dropped, over the pizza, then tweens it away.
            Drop();
            toping.ktchpcall();
        }
        else if (other.gameObject.name == "oven" && oven != null &&
            GameManager.Instance.o_t_pizza_dellivery && !GameManager.Instance.o_t1_pizza_dellivery)
        {
            // In the oven: shrunk and the timer sound on; ovenwork brings the tray back to full
            // size and stops the sound.
            Drop();
            transform.position = other.transform.position;
            transform.localScale = new Vector3(0.6f, 0.6f, 1f);
            GameObject.Find("time").GetComponent<AudioSource>().Play();
            oven.ovencall();
        }
        else if (other.gameObject.name == "box" && oven != null && GameManager.Instance.o_t1_pizza_dellivery)
        {
            Drop();
            transform.position = other.transform.position;
            oven.pizzaboxcall();
        }
    }

    // The item stays where it was dropped: no snap-back, no second drop; dragpizza adds a new drag
    // to the tray for the box.
    private void Drop()
    {
        dropped = true;
        Destroy(this);
    }
}
