using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Cooks the patty. A "chicken"-tagged object dropped on this trigger is fixed in place, steams, is
/// tinted and is then made draggable again while every "plate" collider is switched on to accept
/// it.
/// </summary>
public class burn : MonoBehaviour
{
    public GameObject hand, hand1;
    public ParticleSystem hit;
    // Use this for initialization
    void Start()
    {

    }
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.tag == "chicken")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            hand.SetActive(false);
            // Turning off this collider keeps another drop from starting the cook sequence again.
            GetComponent<BoxCollider>().enabled = false;
            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.transform.localPosition = new Vector3(2.88f, 0.3f, 0);
            yield return new WaitForSeconds(1.5f);
            GameObject.Find("Steam").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(1.5f);
            // After a total of 3 s the patty is drawn at 70% alpha and regains its
            // Drag_Street_food_maker, so it can move on.
            other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.7f);
            other.gameObject.AddComponent<Drag_Street_food_maker>();
            hand1.SetActive(true);
            // Plate colliders are enabled only now, so the burger triggers cannot take the patty
            // before it is cooked.
            foreach (GameObject ob in GameObject.FindGameObjectsWithTag("plate"))
            {
                ob.GetComponent<BoxCollider>().enabled = true;
            }
        }
    }
}
