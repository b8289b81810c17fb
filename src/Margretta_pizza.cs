/*
 * Counts the three toppings dropped on this trigger in the static value. The sauce object starts a
 * timed pour: the bottle tilts, the "margreta_soucelayer" animator runs, "margreta_souce" scales
 * up, then the bottle slides away and the leaf and tomato colliders are enabled. Leaf and tomato
 * are parented onto the dough at fixed offsets. When the count reaches 3, the dough collider is
 * enabled and hand3 replaces hand2.
 */
using UnityEngine;
using System.Collections;

public class Margretta_pizza : MonoBehaviour {
	public GameObject souce_layer;
	public GameObject dough;

	public GameObject hand1;
	public GameObject hand2;
	public GameObject hand3;
	
	public static int value;
	public ParticleSystem hit;

	// Use this for initialization
	void Start () {

		// value is static and keeps its count across scene loads, so it is reset here each time
		// this component starts.
		value = 0;
	}

	public IEnumerator OnTriggerEnter(Collider other)
	{

		if (other.name == "margreta_source") {

			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play ();

			// The sauce counts as soon as it arrives. The leaf and tomato colliders are enabled
			// only at the end of this branch, after about 7.5 seconds (1.2 + 5 + 1.3).
			value++;
			Active_hand();
			hand1.SetActive (false);

			Destroy (GameObject.Find("margreta_source").GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.localPosition = new Vector3 (-0.8964617f, -0.75f, 0.078125f);

			iTween.RotateTo(other.gameObject,iTween.Hash("z",40f,"time",1f));

			GameObject.Find ("margreta_soucelayer").GetComponent<Animator> ().enabled = true;

			yield return new WaitForSeconds (1.2f);
			iTween.ScaleTo(GameObject.Find("margreta_souce"),iTween.Hash("x",1f,"y",1f,"z",1f,"time",8f));


			yield return new WaitForSeconds (5f);

			GameObject.Find ("margreta_soucelayer").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("margreta_soucelayer").GetComponent<SpriteRenderer> ().enabled = false;

			iTween.RotateTo(other.gameObject,iTween.Hash("z",0f,"time",1f));

			yield return new WaitForSeconds (1.3f);	


			iTween.MoveTo(GameObject.Find("margreta_source"),iTween.Hash("x",-7.59f,"time",3f));
			hand2.SetActive (true);
			GameObject.Find ("margreta_leaf").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("margreta_tommato").GetComponent<BoxCollider> ().enabled = true;
		} 


		else if (other.name == "margreta_leaf") {

			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play ();

			value++;
			Destroy (other.gameObject.GetComponent<Drag_Street_food_maker>());
			// Parenting to the dough makes the localPosition below relative to the dough, so the
			// leaf stays placed when the dough moves.
			other.gameObject.transform.parent = dough.transform;
			other.gameObject.transform.localPosition = new Vector3 (0.02f, 0.21f, 0);
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			Active_hand();
		}

		else if (other.name == "margreta_tommato") {

			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play ();

			value++;
			Destroy (other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.parent = dough.transform;
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			other.gameObject.transform.localPosition = new Vector3 (-0.03f, -0.1f, 0);
			Active_hand();
		}
	}


	void Active_hand()
	{
		// Example: sauce, leaf and tomato raise value to 1, 2 and 3; on 3 it resets to 0, so any
		// later trigger starts a new count.
		if (value == 3) {
			value = 0;
			dough.GetComponent<BoxCollider> ().enabled = true;
			hand2.SetActive (false);
			hand3.SetActive (true);
		}
	}


}
