/*
 * Runs one cooking step when an object tagged "chicken" enters this trigger. It plays the hit
 * effect, removes the item's Drag_Street_food_maker component and fixes the item in place. Over
 * about 4.5 seconds it then moves "dhakkan", starts "Steam", slides in "pizza-tray" and moves and
 * tilts "dhakkan" away. Finally it swaps the dough for margreta_pizza and shows hand4.
 */
using UnityEngine;
using System.Collections;

public class Fry : MonoBehaviour {
	public GameObject dough;
	public GameObject margreta_pizza;



	public GameObject hand3;
	public GameObject hand4;

	public ParticleSystem hit;

	void Start () {
	
	}

	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so each wait below pauses only this
	/// sequence and not the frame.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.tag == "chicken") {

			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play ();
			hand3.SetActive (false);
			Destroy (other.gameObject.GetComponent<Drag_Street_food_maker>());


			other.gameObject.transform.localScale = new Vector3 (0.85f, 0.85f, 0.85f);
			// This is a local position, so the spot the item snaps to depends on the item's
			// current parent.
			other.gameObject.transform.localPosition = new Vector3 (-1.648f, -0.003f, 0.078125f);

			yield return new WaitForSeconds (1f);
			iTween.MoveTo(GameObject.Find("dhakkan"),iTween.Hash("x",-1.601f,"y",0.071f,"islocal",true,"time",2f));
		
			yield return new WaitForSeconds (2f);
			GameObject.Find("Steam").GetComponent<ParticleSystem>().Play();

			iTween.MoveTo(GameObject.Find("pizza-tray"),iTween.Hash("x",1.888644f,"y",0.4884109f,"islocal",true,"time",1f));

			yield return new WaitForSeconds (1.5f);
			iTween.MoveTo(GameObject.Find("dhakkan"),iTween.Hash("x",-2.57f,"y",0.18f,"islocal",true,"time",1f));
			iTween.RotateTo(GameObject.Find("dhakkan"),iTween.Hash("z",71.91f,"islocal",true,"time",1f));

			dough.SetActive(false);
			margreta_pizza.SetActive (true);

			hand4.SetActive (true);
		}
	}

}
