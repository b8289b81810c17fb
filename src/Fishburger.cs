/*
 * Builds the fish burger on a plate from pieces dropped onto this trigger. Each accepted piece
 * plays the hit effect, adds one to the static value and is parented to plate at a fixed local
 * offset. The ketchup branch runs longer: it animates the pour, then drops topburger onto the
 * stack, gives the plate a Drag_Street_food_maker and finally shows the deliver_hand hint. fun
 * clears the count and hides hand2 once value reaches 5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fishburger : MonoBehaviour
{
    public GameObject plate, hand1, hand2, ketchuplayer, topburger;
    /// <summary>
    /// Static, so Start resets it to 0 for each run of the scene. fun also sets it back to 0 when
    /// it reaches 5.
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
        // The patty arrives tagged "chicken" rather than by name. Taking it stops the Steam
        // started in burn and swaps the hand1 hint for hand2.
        if (other.tag == "chicken")
        {
            GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            hand1.SetActive(false);
            Destroy(other.GetComponent<Drag_Street_food_maker>());
            // Parenting to plate makes the piece move with the plate. The local offset then sets
            // its height in the stack.
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.116f, 0);
            hand2.SetActive(true);
            fun();
        }
        else if (other.name == "fishburgercapsuim")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            fun();
            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.244f, 0);
        }
        else if (other.name == "fishburgeronion")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            fun();
            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.116f, 0);
        }
        else if (other.name == "fishburgerolive")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            fun();
            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.116f, 0);
        }
        else if (other.name == "fishburgerketchup")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            // value goes up here too, so after a patty, capsuim, onion, olive and ketchup have
            // each landed once, value is 5 when fun runs below.
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "time", 1f));
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.localPosition = new Vector3(-0.7f, 0.12f, 0);
            GameObject.Find("fishburgerketchuplayer").GetComponent<Animator>().enabled = true;
            fun();
            // The 3 s wait lets the pour animation play before the layer is shown and the bottle
            // is sent back to local (-5.11, 1.37).
            yield return new WaitForSeconds(3f);
            ketchuplayer.SetActive(true);
            iTween.MoveTo(GameObject.Find("fishburgerketchup"), iTween.Hash("x", -5.11f, "y", 1.37f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "time", 1f));
            GameObject.Find("fishburgerketchuplayer").GetComponent<Animator>().enabled = false;
            GameObject.Find("fishburgerketchuplayer").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(topburger, iTween.Hash("x", -0.041f, "y", 0.35f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
            // The check keeps a second component from being added if the plate already has one.
            if (!GameObject.Find("fishburgerplate").GetComponent<Drag_Street_food_maker>())
            {
                GameObject.Find("fishburgerplate").AddComponent<Drag_Street_food_maker>();
            }
            yield return new WaitForSeconds(2f);
            // The hint comes on only after the 2 s topburger tween has ended.
            GameObject.Find("deliver_hand").GetComponent<SpriteRenderer>().enabled = true;

        }

    }
    void fun()
    {
        // Five is the number of branches above that increment value.
        if (value == 5)
        {
            value = 0;
            hand2.SetActive(false);
        }
    }
}
