/*
 * Builds the mushroom pizza on the dough from drag-and-drop triggers. Dropping the bottle named
 * mushroom_source runs a timed pouring sequence, then turns on the four topping colliders. Each
 * topping is then parented onto the dough at a fixed offset. Every accepted item adds one to the
 * static counter. Once the sauce and all four toppings are in, Active_hand enables the dough's
 * collider and moves the hint from hand2 to hand3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
 
public class mushroom : MonoBehaviour
{
    public GameObject souce_layer;
    public GameObject dough;
    public GameObject hand1;
    public GameObject hand2;
    public GameObject hand3;

    /// <summary>
    /// Static, so it is shared by every instance and survives scene reloads; Start and Active_hand
    /// (once it reaches 5) reset it.
    /// </summary>
    public static int value;
    public ParticleSystem hit;

    void Start()
    {
        value = 0;
    }
    /// <summary>
    /// Declared as IEnumerator, so Unity runs this trigger message as a coroutine and the waits
    /// below delay only this sequence.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.name == "mushroom_source")
		{
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            value++;
            // The counter is 1 at this point, so this call cannot complete the pizza by itself.
            Active_hand();
            hand1.SetActive(false);
            // Looked up by name rather than through other, so it acts on whichever object is named
            // mushroom_source.
            Destroy(GameObject.Find("mushroom_source").GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.localPosition = new Vector3(-0.8964617f, -0.75f, 0.078125f);
            

            // Tilts the bottle 40 degrees over one second while the mushroom_soucelayer animator
            // plays.
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 40f, "time", 1f));

            GameObject.Find("mushroom_soucelayer").GetComponent<Animator>().enabled = true;
            // Timeline after the tilt: at 1.2 s mushroom_play grows to full scale over 8 s. 5 s
            // later the layer animation stops and its sprite is hidden, and the bottle turns back.
            // 1.3 s after that it slides away to x -7.59 over 3 s.
            yield return new WaitForSeconds(1.2f);
            iTween.ScaleTo(GameObject.Find("mushroom_play"),
            iTween.Hash("x",1f,"y",1f,"z",1f,"time",8f));
            yield return new WaitForSeconds(5f);
            GameObject.Find("mushroom_soucelayer").GetComponent<Animator>().enabled = false;
            GameObject.Find("mushroom_soucelayer").GetComponent<SpriteRenderer>().enabled = false;
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "time", 1f));
            yield return new WaitForSeconds(1.3f);
            iTween.MoveTo(GameObject.Find("mushroom_source"),
            iTween.Hash("x", -7.59f, "time", 3f));
            hand2.SetActive(true);
            // The topping colliders are turned on here, after the sauce sequence has finished.
            GameObject.Find("mushroom_capsium").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("mushroom_tommato").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("mushrom_olive").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("mushrom_mush").GetComponent<BoxCollider>().enabled = true;

        }
		else if (other.name == "mushroom_tommato")
		{
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            value++;
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            // Parenting to the dough makes the topping follow the dough, including being hidden
            // with it; the offset below is in dough space.
            other.gameObject.transform.parent = dough.transform;
            other.gameObject.transform.localPosition = new Vector3(0.02f,0.21f, 0f);
            // Disabling the collider keeps this topping from triggering again and being counted
            // twice.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Active_hand();
        }
        else if (other.name == "mushroom_capsium")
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
        else if (other.name == "mushrom_olive")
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
        else if (other.name == "mushrom_mush")
		{
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            value++;
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = dough.transform;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.transform.localPosition = new Vector3(-0.297f, 0.027f, 0f);
            Active_hand();

        }
    }

    private void Active_hand()
	{
		// Five items in any topping order reach this branch: for example sauce 1, tomato 2,
		// capsicum 3, olive 4, mushroom 5.
		if (value == 5)
		{
            value = 0;
            dough.GetComponent<BoxCollider>().enabled = true;
            hand2.SetActive(false);
            hand3.SetActive(true);
        }
    }
}
