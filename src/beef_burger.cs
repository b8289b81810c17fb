/*
 * Builds the beef burger on a plate from pieces dropped onto this trigger. The patty (tag
 * "chicken") and the onion, chese, cucam, tomato and leaf pieces each play the hit effect, add one
 * to the static value and are parented to plate at their own local height. The ketchup branch
 * animates the pour, then moves topburger onto the stack, makes the plate draggable and shows the
 * deliver_hand hint. fun clears the count and hides hand2 once value reaches 7.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class beef_burger : MonoBehaviour
{
    public GameObject plate, hand1, hand2, ketchuplayer, topburger;
    /// <summary>
    /// Static and reset to 0 in Start and in fun. It counts accepted pieces across all branches of
    /// OnTriggerEnter.
    /// </summary>
    public static int value;
    public ParticleSystem hit;
    // Use this for initialization
    void Start()
    {
        value = 0;

    }
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.tag == "chicken")
        {
            // Stopping Steam ends the effect burn started when the patty was cooked.
            GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            hand1.SetActive(false);
            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            // Each branch sets a different local y. For example, onion and tomato sit at 0.244,
            // leaf at 0.292, cucam at 0.369 and chese at 0.416 on the plate.
            other.transform.localPosition = new Vector3(-0.005f, 0.203f, 0);
            hand2.SetActive(true);
            fun();
            yield return new WaitForSeconds(3f);
        }
        else if (other.name == "beefburgeronion")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            fun();
            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.244f, 0);
        }
          else if (other.name == "beefburgerchese")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            fun();
            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.416f, 0);
        }
        else if (other.name == "beefburgercucam")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            fun();
            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.369f, 0);
        }
        else if (other.name == "beefburgertomato")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            fun();
            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.244f, 0);
        }
        else if (other.name == "beefburgerleaf")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            fun();
            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.292f, 0);
        }
        else if (other.name == "beefburgerketchup")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            // The bottle tilts to -40 degrees on z over 1 s. It is then turned back to 0 after the
            // 3 s wait below.
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "time", 1f));
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            // This branch places the bottle by looking it up by name, so it relies on a single
            // object named beefburgerketchup in the scene.
            GameObject.Find("beefburgerketchup").transform.localPosition = new Vector3(-0.594f, 0.154f, 0);
            GameObject.Find("beefburgerketchuplayer").GetComponent<Animator>().enabled = true;
            fun();
            // The 3 s pause lets the ketchup-layer animation play before that layer's animator and
            // sprite are switched off and ketchuplayer is shown in their place.
            yield return new WaitForSeconds(3f);
            ketchuplayer.SetActive(true);
            iTween.MoveTo(GameObject.Find("beefburgerketchup"), iTween.Hash("x", -5.11f, "y", 1.37f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "time", 1f));
            GameObject.Find("beefburgerketchuplayer").GetComponent<Animator>().enabled = false;
            GameObject.Find("beefburgerketchuplayer").GetComponent<SpriteRenderer>().enabled = false;
            // topburger lands at local y 0.429, higher than the fish burger's 0.35, which fits
            // this taller stack.
            iTween.MoveTo(topburger, iTween.Hash("x", -0.041f, "y", 0.429f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
            // The plate gets a Drag_Street_food_maker only if it has none yet.
            if (!GameObject.Find("beefburgerplate").GetComponent<Drag_Street_food_maker>())
            {
                GameObject.Find("beefburgerplate").AddComponent<Drag_Street_food_maker>();
            }
            yield return new WaitForSeconds(2f);
            GameObject.Find("deliver_hand").GetComponent<SpriteRenderer>().enabled = true;

        }

    }
    void fun()
    {
        // The seven incrementing branches mean one of each piece brings value to 7. For example,
        // after the patty and five toppings value is 6, and the ketchup drop makes it 7.
        if (value == 7)
        {
            value = 0;
            hand2.SetActive(false);
        }
    }
}
