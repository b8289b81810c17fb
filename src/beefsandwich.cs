/*
 * Builds a beef sandwich on a plate as ingredients are dropped onto this trigger. Each recognised
 * collider plays the hit effect, raises a shared static counter, loses its Drag_Street_food_maker
 * component and is parented to the plate at a fixed local offset. The chicken piece is matched by
 * tag; it also stops the scene's Steam particles and swaps hand1 for hand2. The other items are
 * matched by exact object name. The ketchup branch runs over several seconds: it rotates the item,
 * shows the ketchup layer, returns the item, moves topburger into place and makes the plate
 * draggable before showing deliver_hand. fun resets the counter at six entries, one per branch.
 */
using System.Collections;
using UnityEngine;

public class beefsandwich : MonoBehaviour
{
	/// <summary>
	/// Runs once when the component starts. Because value is static, this resets the count shared
	/// by every beefsandwich instance.
	/// </summary>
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
	/// Counts trigger entries since the last reset, not distinct ingredients, so an item that
	/// enters twice is counted twice.
	/// </summary>
	public static int value;


    public ParticleSystem hit;
    /// <summary>
    /// Unity runs this as a coroutine because it returns IEnumerator. Only the ketchup branch
    /// yields, so the other branches finish in the frame the contact happens.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider other)
	{
        if (other.tag=="chicken")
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

            // Called after hand2 is shown, so if this entry brought the count to 6 the hand is
            // hidden again straight away.
            fun();

        }

        else if (other.name == "beefsandwichcucam" )
        {
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;

            fun();

            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.244f, 0f);



        }


        else if (other.name == "beefsandwichtomato")
        {
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;

            fun();

            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.116f, 0f);

        }


        else if (other.name == "beefsandwichleaf")
        {
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;

            fun();

            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.116f, 0f);


        }


        else if (other.name == "beefsandwichchese")
        {
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;

            fun();

            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.012f, 0.265f, 0f);



        }




        else if (other.name == "beefsandwichketchup" )
        {
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "time", 1f));

            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());

            GameObject.Find("beefsandwichketchuplayre").GetComponent<Animator>().enabled = true;

            // fun runs before the 3-second wait, so the counter reset and the hiding of hand2
            // happen as soon as the ketchup arrives, not after the animation.
            fun();

            yield return new WaitForSeconds(3);
            ketchuplayer.SetActive(true);

            iTween.MoveTo(GameObject.Find("beefsandwichketchup"), iTween.Hash(
                "x", -5.11f,
                "y",1.37f,
                "islocal", true,
                "easetype", iTween.EaseType.linear,
                "time", 1f));


            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "time", 1f));

            GameObject.Find("beefsandwichketchuplayre").GetComponent<Animator>().enabled = false;

            GameObject.Find("beefsandwichketchuplayre").GetComponent<SpriteRenderer>().enabled = false;








            iTween.MoveTo(topburger, iTween.Hash(
             "x", -0.041f,
             "y", 0.263f,
            "easetype", iTween.EaseType.linear, "islocal", true,
            "time", 2f));




            // Adds the drag component only when the plate lacks one, so a repeated ketchup entry
            // does not stack a second copy.
            if (!GameObject.Find("beefsandwichplate").GetComponent<Drag_Street_food_maker>())
            {
                GameObject.Find("beefsandwichplate").AddComponent<Drag_Street_food_maker>();
            }

            yield return new WaitForSeconds(2f);
            GameObject.Find("deliver_hand").GetComponent<SpriteRenderer>().enabled = true;


        }



	}


    void fun()
    {

        
        if (value == 6)
        {
            value = 0;
            hand2.SetActive(false);
        }
    }

}
