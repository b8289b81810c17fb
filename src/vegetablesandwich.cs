/*
 * Assembles a vegetable sandwich on a plate from dropped ingredients. The chicken piece, matched
 * by tag, stops the Steam particles and swaps hand1 for hand2. The cucumber, tomato, olive, leaf
 * and onion items are matched by exact name and each parented to the plate. Every matching entry
 * plays the hit effect at this trigger, raises the static counter and removes the item's
 * Drag_Street_food_maker. The ketchup branch runs as a coroutine that animates the layer, moves
 * topburger into place, makes the plate draggable and finally shows deliver_hand. fun clears the
 * counter after seven entries.
 */
using System.Collections;
using UnityEngine;

public class vegetablesandwich : MonoBehaviour
{
	
	private void Start()
	{
	
		value = 0;
	}
    public GameObject plate;
    public GameObject hand1;
    public GameObject hand2;
    public GameObject ketchuplayer;
    public GameObject topburger;

	/// <summary>
	/// Counts trigger entries rather than distinct ingredients, and is shared by all instances.
	/// </summary>
	public static int value;


    public ParticleSystem hit;
    /// <summary>
    /// Only the ketchup branch yields; the rest complete in the frame the contact happens.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider other)
	{
        if (other.tag == "chicken")
        {

            GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();

            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;
            hand1.SetActive(false);

            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.116f, 0f);

            hand2.SetActive(true);

            fun();

        }

        else if (other.name == "vegetbalesandvichcucam")
        {
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;

            // In these five branches fun is called before the item is reparented, unlike the
            // chicken branch. The order does not change the count, since fun only reads and resets
            // value.
            fun();

            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.244f, 0f);



        }


        else if (other.name == "vegetablesandvichtomato")
        {
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;

            fun();

            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            // Tomato, olive, leaf and onion use the cucumber's offset, so all five items land at
            // the same spot on the plate.
            other.transform.localPosition = new Vector3(0.012f, 0.244f, 0f);

        }


        else if (other.name == "vegetablesandwicholive")
        {
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;

            fun();

            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.244f, 0f);


        }


        else if (other.name == "vegetablesandwichleaf")
        {
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;

            fun();

            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.244f, 0f);


        }


       

        else if (other.name == "vegetablesandwichonion")
        {
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;

            fun();

            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.244f, 0f);



        }




        else if (other.name == "vegetablesandwichketchup")
        {
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "time", 1f));

            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());

            GameObject.Find("vegetablesandwichlayer").GetComponent<Animator>().enabled = true;

            // With the six earlier items placed this is the seventh entry, so the reset and the
            // hiding of hand2 happen before the 3-second wait.
            fun();

            yield return new WaitForSeconds(3);
            ketchuplayer.SetActive(true);

            iTween.MoveTo(GameObject.Find("vegetablesandwichketchup"), iTween.Hash(
                "x", -5.11f,
                "y", 1.37f,
                "islocal", true,
                "easetype", iTween.EaseType.linear,
                "time", 1f));


            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "time", 1f));

            GameObject.Find("vegetablesandwichlayer").GetComponent<Animator>().enabled = false;

            GameObject.Find("vegetablesandwichlayer").GetComponent<SpriteRenderer>().enabled = false;








            iTween.MoveTo(topburger, iTween.Hash(
             "x", -0.041f,
             "y", 0.263f,
            "easetype", iTween.EaseType.linear, "islocal", true,
            "time", 2f));




            // Checked first so repeated runs leave only one drag component on the plate.
            if (!GameObject.Find("vegetablesandwichplate").GetComponent<Drag_Street_food_maker>())
            {
                GameObject.Find("vegetablesandwichplate").AddComponent<Drag_Street_food_maker>();
            }

            yield return new WaitForSeconds(2f);
            // Shown two seconds after the topburger move starts, which matches that move's
            // 2-second duration.
            GameObject.Find("deliver_hand").GetComponent<SpriteRenderer>().enabled = true;


        }



	}


    void fun()
    {

        
        if (value == 7)
        {
            value = 0;
            hand2.SetActive(false);
        }
    }

}
