/*
 * Assembles a fish sandwich on a plate from dropped ingredients. Each matching trigger entry plays
 * a hit effect, raises the static counter, removes the item's Drag_Street_food_maker and parents
 * it to the plate at a set offset. The chicken piece, matched by tag, also stops the Steam
 * particles and swaps hand1 for hand2. Placing the salad item enables the ketchup item's
 * BoxCollider. The ketchup branch then runs the ketchup layer animation, moves topburger into
 * place and makes the plate draggable. Two seconds later it shows deliver_hand.
 */
using System.Collections;
using UnityEngine;

public class fishsandwich : MonoBehaviour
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
	/// Shared across all fishsandwich instances. Four matching entries (chicken, salad, olive,
	/// ketchup) bring it to the reset threshold in fun.
	/// </summary>
	public static int value;


    public ParticleSystem hit;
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

            fun();

        }

        else if (other.name == "sandwichfishsalid" )
        {
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;

            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.198f, 0.167f, 0f);
         // A disabled collider raises no trigger events, so until this runs the ketchup item
         // cannot start the sequence handled below.
         GameObject.Find("sandwichfishketchup").GetComponent<BoxCollider>().enabled = true;

            fun();



        }


        else if (other.name == "sandvichfisholive")
        {
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;

            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(-0.2f, 0.167f, 0f);

            fun();

        }



        else if (other.name == "sandwichfishketchup" )
        {
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "time", 1f));

            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());

            GameObject.Find("sandwichfishkecthuplayer").GetComponent<Animator>().enabled = true;

            fun();

            yield return new WaitForSeconds(3);
            ketchuplayer.SetActive(true);

            // Without islocal these coordinates are in world space, unlike the topburger move
            // below, which is local to its parent.
            iTween.MoveTo(GameObject.Find("sandwichfishketchup"), iTween.Hash(
                "x", -4.91f,
                "y",1.2f,
           "easetype", iTween.EaseType.linear,
                "time", 1f));


            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "time", 1f));

            GameObject.Find("sandwichfishkecthuplayer").GetComponent<Animator>().enabled = false;

            GameObject.Find("sandwichfishkecthuplayer").GetComponent<SpriteRenderer>().enabled = false;








            iTween.MoveTo(topburger, iTween.Hash(
             "x", -0.041f,
             "y", 0.227f,
            "easetype", iTween.EaseType.linear, "islocal", true,
            "time", 2f));




            if (!GameObject.Find("fishsandwichplate").GetComponent<Drag_Street_food_maker>())
            {
                GameObject.Find("fishsandwichplate").AddComponent<Drag_Street_food_maker>();
            }

            yield return new WaitForSeconds(2f);
            GameObject.Find("deliver_hand").GetComponent<SpriteRenderer>().enabled = true;


        }



	}


    void fun()
    {

        
        // Resets after four entries and hides hand2; a later entry starts counting again from
        // zero.
        if (value == 4)
        {
            value = 0;
            hand2.SetActive(false);
        }
    }

}
