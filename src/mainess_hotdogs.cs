/*
 * Assembles a hot dog on a plate from two trigger events. The sausage, matched by name, stops the
 * Steam particles, is parented to the plate and swaps hand1 for hand2. The second item starts a
 * coroutine: it runs the layer animation, moves topburger into place and makes the plate
 * draggable. Both entries raise the static counter, which fun clears at 2.
 */
using System.Collections;
using UnityEngine;

public class mainess_hotdogs : MonoBehaviour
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
	/// Static and shared by every instance; Start on any instance sets it back to 0.
	/// </summary>
	public static int value;


    public ParticleSystem hit;
    public IEnumerator OnTriggerEnter(Collider other)
	{
        if (other.name=="sausagmainees")
        {

         GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();

            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;
            hand1.SetActive(false);

            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.018f, -0.028f, 0f);

            hand2.SetActive(true);

            fun();

        }

        else if (other.name == "sausagemainesshotdogs" )
        {
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();

            value++;
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "time", 1f));

            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());

            // Snaps the item to a fixed local spot before its animator starts, so the sequence
            // begins from the same place wherever it was dropped.
            GameObject.Find("sausagemainesshotdogs").transform.localPosition =new Vector3(-0.559f,0.008f,0f);

            GameObject.Find("sausagemaineeshotdogslayer").GetComponent<Animator>().enabled = true;

            // After the sausage entry this is the second one, so fun resets the count and hides
            // hand2 before the 3-second wait.
            fun();

           
            yield return new WaitForSeconds(3);
            ketchuplayer.SetActive(true);

            iTween.MoveTo(GameObject.Find("sausagemainesshotdogs"), iTween.Hash(
                "x", -5.11f,
                "y",1.37f,
                "islocal", true,
                "easetype", iTween.EaseType.linear,
                "time", 1f));


            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "time", 1f));

            GameObject.Find("sausagemaineeshotdogslayer").GetComponent<Animator>().enabled = false;

            GameObject.Find("sausagemaineeshotdogslayer").GetComponent<SpriteRenderer>().enabled = false;








            iTween.MoveTo(topburger, iTween.Hash(
             "x", -0.024f,
             "y", 0.019f,
            "easetype", iTween.EaseType.linear, "islocal", true,
            "time", 2f));




            // Checked first so the plate ends up with a single Drag_Street_food_maker even if this
            // branch runs again.
            if (!GameObject.Find("sausagemaineesplate").GetComponent<Drag_Street_food_maker>())
            {
                GameObject.Find("sausagemaineesplate").AddComponent<Drag_Street_food_maker>();
            }

            yield return new WaitForSeconds(2f);
            GameObject.Find("deliver_hand").GetComponent<SpriteRenderer>().enabled = true;


        }



	}


    void fun()
    {

        
        if (value == 2)
        {
            value = 0;
            hand2.SetActive(false);
        }
    }

}
