/*
 * Builds the pepperoni pizza on the dough from drag-and-drop triggers. Dropping peproni_source
 * runs a timed pouring sequence and then turns on the colliders of three toppings. Each topping is
 * reparented onto the dough at a fixed offset. Every accepted item adds one to the static counter,
 * and at four Active_hand enables the dough's collider and swaps the hint from hand2 to hand3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
 
public class peproni_piza : MonoBehaviour
{
    public GameObject souce_layer;
    public GameObject dough;
    public GameObject hand1;
    public GameObject hand2;
    public GameObject hand3;

    /// <summary>
    /// This counter is separate from mushroom.value, but it is static in the same way, so it
    /// persists across instances and scene loads until reset at 4 or by Start.
    /// </summary>
    public static int value;
    public ParticleSystem hit;

    void Start()
    {
        value = 0;
    }
    /// <summary>
    /// As an IEnumerator this trigger message runs as a Unity coroutine, so the waits below pause
    /// only this sequence.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.name == "peproni_source")
		{
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            value++;
            // The counter is 1 at this point, so this call does not finish the pizza.
            Active_hand();
            hand1.SetActive(false);
            // Found by name, so the component is taken from whichever object is named
            // peproni_source.
            Destroy(GameObject.Find("peproni_source").GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.localPosition = new Vector3(-0.8964617f, -0.75f, 0.078125f);
            

            iTween.RotateTo(other.gameObject, iTween.Hash("z", 40f, "time", 1f));

            GameObject.Find("peproni_soucelayer").GetComponent<Animator>().enabled = true;
            // After the 40 degree tilt, 1.2 s later peproni_play scales to full size over 8 s. 5 s
            // after that the sauce layer's animator and sprite are turned off and the bottle turns
            // back. After another 1.3 s the bottle slides away to x -7.59.
            yield return new WaitForSeconds(1.2f);
            iTween.ScaleTo(GameObject.Find("peproni_play"),
            iTween.Hash("x",1f,"y",1f,"z",1f,"time",8f));
            yield return new WaitForSeconds(5f);
            GameObject.Find("peproni_soucelayer").GetComponent<Animator>().enabled = false;
            GameObject.Find("peproni_soucelayer").GetComponent<SpriteRenderer>().enabled = false;
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "time", 1f));
            yield return new WaitForSeconds(1.3f);
            iTween.MoveTo(GameObject.Find("peproni_source"),
            iTween.Hash("x", -7.59f, "time", 3f));
            hand2.SetActive(true);
            // Only three toppings are unlocked here, which is why Active_hand completes at 4
            // rather than 5.
            GameObject.Find("peproni_tommato").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("peproni_capsium").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("peproni_leaf").GetComponent<BoxCollider>().enabled = true;

        }
		else if (other.name == "peproni_tommato")
		{
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            value++;
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            // Making the topping a child of the dough keeps it on the pizza; the offset below is
            // relative to the dough.
            other.gameObject.transform.parent = dough.transform;
            other.gameObject.transform.localPosition = new Vector3(0.02f,0.21f, 0f);
            // With its collider off, the topping cannot trigger again and be counted a second
            // time.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Active_hand();
        }
        else if (other.name == "peproni_capsium")
		{
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            value++;
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = dough.transform;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.transform.localPosition = new Vector3(-0.03f, -0.1f, 0f);
            Active_hand();
        }
        else if (other.name == "peproni_leaf")
		{
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            value++;
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = dough.transform;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.transform.localPosition = new Vector3(0.302f, 0.072f, 0f);
            Active_hand();
        }
    }

    private void Active_hand()
	{
		// Example: sauce makes 1, then tomato, capsicum and leaf in any order make 2, 3 and 4,
		// reaching this branch.
		if (value == 4)
		{
            value = 0;
            dough.GetComponent<BoxCollider>().enabled = true;
            hand2.SetActive(false);
            hand3.SetActive(true);
        }
    }
}
