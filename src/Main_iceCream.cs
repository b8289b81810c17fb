/*
 * Runs the ice-cream station. Choosing a cone replaces an existing cone with a copy of the chosen
 * prefab, stores its index in the static cone_value, hides the six flavour hands and turns on the
 * flavour colliders and every "scope" object. Each flavour handler then follows one pattern: it
 * plays a burst at its button, disables and flips the button, shows the flavour layer and grows
 * the flavour sprite to 1.3 over 3 seconds. A 3.2-second coroutine then hides the layer, flips the
 * button back, enables "deliver", adds Drag_Street_food_maker to each cone and shows deliver_hand.
 */
using UnityEngine;
using System.Collections;

public class Main_iceCream : MonoBehaviour {


	public ParticleSystem hit;
	public ParticleSystem hit1;

	public GameObject[] cone_type;
	public GameObject[] cone_btn;
	/// <summary>
	/// Static, so other scripts can read the chosen cone's 0-based index; it keeps its value across
	/// scene loads until a cone is chosen again.
	/// </summary>
	public static int cone_value;

	public GameObject hand;


	public GameObject machine_vanilabtn;
	public GameObject vanila_layer;
	public GameObject vanila_hand;

	public GameObject machine_choclatelabtn;
	public GameObject choclate_layer;
	public GameObject choclate_hand;

	public GameObject strabry_btn;
	public GameObject strabry_layer;
	public GameObject strabry_hand;


	public GameObject mango_btn;
	public GameObject mango_layer;
	public GameObject mango_hand;

	public GameObject blueberry_btn;
	public GameObject blueberry_layer;
	public GameObject blueberry_hand;

	public GameObject banana_btn;
	public GameObject banana_layer;
	public GameObject banana_hand;



	/// <summary>
	/// my_fun indexes entries 0 to 5 directly, so this array needs at least six items, each with a
	/// BoxCollider.
	/// </summary>
	public GameObject[] collider_array;

	public GameObject[] scope_butn;

	public GameObject deliver_hand;

	void Start () {

	}

	/// <summary>
	/// coneNumber is 1-based: button 1 maps to cone_type[0] and cone_value 0, so 0 or a number
	/// above the array length throws.
	/// </summary>
	public void Cone_Function(int coneNumber)
	{
		hand.SetActive (true);
		// FindWithTag returns a single object, so only one earlier object tagged "cone" is removed
		// before the new cone is created.
		Destroy (GameObject.FindWithTag ("cone"));
	
		// Example: coneNumber 2 puts the burst on cone_btn[1], clones cone_type[1] and stores
		// cone_value 1.
		hit.gameObject.transform.position = cone_btn [coneNumber - 1].transform.position;
		hit.Play ();
		hit1.Play ();

		// The new cone is put on the cone spot; the prefab itself is left where it is.
		Instantiate (cone_type [coneNumber - 1]).transform.position = new Vector3 (-0.33f, -2.46f, 0.03065785f);
		cone_value = coneNumber - 1;

		// Called after the new cone is placed, so the flavour controls open with that cone already
		// in the scene.
		my_fun ();
	}



	void my_fun()
	{

		banana_hand.SetActive (false);
		mango_hand.SetActive (false);
		blueberry_hand.SetActive (false);
		strabry_hand.SetActive (false);
		choclate_hand.SetActive (false);
		vanila_hand.SetActive (false);



		collider_array [0].GetComponent<BoxCollider> ().enabled = true; 
		collider_array [1].GetComponent<BoxCollider> ().enabled = true;
		collider_array [2].GetComponent<BoxCollider> ().enabled = true;
		collider_array [3].GetComponent<BoxCollider> ().enabled = true;
		collider_array [4].GetComponent<BoxCollider> ().enabled = true;
		collider_array [5].GetComponent<BoxCollider> ().enabled = true;
		// Every object tagged "scope" gets its Animator and BoxCollider turned on; each one must
		// have both, or GetComponent returns null and setting enabled throws.
		foreach (GameObject c in GameObject.FindGameObjectsWithTag("scope")) {
			c.GetComponent<Animator> ().enabled = true;         
			c.GetComponent<BoxCollider> ().enabled = true;              
		}
	}









	public void machinevanila_Fun()
	{
		hit.gameObject.transform.position = machine_vanilabtn.transform.position;
		hit.Play ();

		vanila_hand.SetActive (false);

		// Turning off the button's collider blocks a second press while this pour runs; nothing in
		// this handler or its coroutine turns it back on.
		machine_vanilabtn.GetComponent<BoxCollider> ().enabled = false;

		iTween.RotateTo(machine_vanilabtn,iTween.Hash("x",180f,"islocal",true,"easetype",iTween.EaseType.linear,"time",0.1f));
		vanila_layer.SetActive (true);
		// Vanilla finds its sprite by tag, while the other flavours find theirs by name. Both
		// lookups return only active objects, and this runs after vanila_layer is activated.
		iTween.ScaleTo(GameObject.FindWithTag("vanilaflayour"),iTween.Hash("x",1.3f,"y",1.3f,"islocal",true,"easetype",iTween.EaseType.linear,"time",3f));

		// The 3.2-second wait outlasts the 3-second scale by 0.2 seconds, so the sprite has
		// finished growing before the layer is hidden.
		StartCoroutine (wait_vanila (3.2f));
	}

	IEnumerator wait_vanila(float WaitTime)
	{
		yield return new WaitForSeconds (WaitTime);


		hit.Play ();

		vanila_layer.SetActive (false);
		iTween.RotateTo(machine_vanilabtn,iTween.Hash("x",-180f,"islocal",true,"easetype",iTween.EaseType.linear,"time",0.1f));
		// Each flavour coroutine ends with the same three steps: the "deliver" collider is
		// enabled, Drag_Street_food_maker is added to every cone-tagged object, and deliver_hand
		// is shown.
		GameObject.Find ("deliver").GetComponent<BoxCollider> ().enabled = true;

		foreach (GameObject c in GameObject.FindGameObjectsWithTag("cone")) {
			c.AddComponent<Drag_Street_food_maker>();                                                                 
		}

		deliver_hand.SetActive (true);
	}



	public void MachineChoclate_Fun()
	{
		hit.gameObject.transform.position = machine_choclatelabtn.transform.position;
		hit.Play ();

		choclate_hand.SetActive (false);

		// Same steps as the vanilla handler, using the chocolate objects.
		machine_choclatelabtn.GetComponent<BoxCollider> ().enabled = false;
		iTween.RotateTo(machine_choclatelabtn,iTween.Hash("x",180f,"islocal",true,"easetype",iTween.EaseType.linear,"time",0.1f));
		choclate_layer.SetActive (true);

		// The sprite is looked up by the name "choclate_flayour" and must be active at this
		// moment, or the lookup gives null.
		iTween.ScaleTo(GameObject.Find("choclate_flayour"),iTween.Hash("x",1.3f,"y",1.3f,"islocal",true,"easetype",iTween.EaseType.linear,"time",3f));

		StartCoroutine (wait_choclate (3.2f));
	}

	IEnumerator wait_choclate(float WaitTime)
	{
		yield return new WaitForSeconds (WaitTime);


		hit.Play ();

		choclate_layer.SetActive (false);
		iTween.RotateTo(machine_choclatelabtn,iTween.Hash("x",-180f,"islocal",true,"easetype",iTween.EaseType.linear,"time",0.1f));
		// Find returns null if "deliver" is inactive, and then this line throws; the same holds in
		// every flavour coroutine.
		GameObject.Find ("deliver").GetComponent<BoxCollider> ().enabled = true;

		foreach (GameObject c in GameObject.FindGameObjectsWithTag("cone")) {
			c.AddComponent<Drag_Street_food_maker>();                                                                 
		
		}

		deliver_hand.SetActive (true);
	}




	public void Strabry_fun()
	{
		hit.gameObject.transform.position = strabry_btn.transform.position;
		hit.Play ();

		strabry_hand.SetActive (false);


		strabry_btn.GetComponent<BoxCollider> ().enabled = false;
		iTween.RotateTo(strabry_btn,iTween.Hash("x",180f,"islocal",true,"easetype",iTween.EaseType.linear,"time",0.1f));
		strabry_layer.SetActive (true);

		iTween.ScaleTo(GameObject.Find("strabry_flayour"),iTween.Hash("x",1.3f,"y",1.3f,"islocal",true,"easetype",iTween.EaseType.linear,"time",3f));

		StartCoroutine (wait_strabry (3.2f));
	}

	IEnumerator wait_strabry(float WaitTime)
	{
		yield return new WaitForSeconds (WaitTime);


		hit.Play ();

		strabry_layer.SetActive (false);
		iTween.RotateTo(strabry_btn,iTween.Hash("x",-180f,"islocal",true,"easetype",iTween.EaseType.linear,"time",0.1f));
		GameObject.Find ("deliver").GetComponent<BoxCollider> ().enabled = true;

		foreach (GameObject c in GameObject.FindGameObjectsWithTag("cone")) {
			c.AddComponent<Drag_Street_food_maker>();                                                                 

		}
		deliver_hand.SetActive (true);
	}




	public void mango_fun()
	{
		hit.gameObject.transform.position = mango_btn.transform.position;
		hit.Play ();

		mango_hand.SetActive (false);

		mango_btn.GetComponent<BoxCollider> ().enabled = false;
		iTween.RotateTo(mango_btn,iTween.Hash("x",180f,"islocal",true,"easetype",iTween.EaseType.linear,"time",0.1f));
		mango_layer.SetActive (true);

		// Mango, blueberry and banana repeat the strawberry steps; only the button, layer, hand
		// and sprite name differ.
		iTween.ScaleTo(GameObject.Find("mango_flayour"),iTween.Hash("x",1.3f,"y",1.3f,"islocal",true,"easetype",iTween.EaseType.linear,"time",3f));

		StartCoroutine (wait_mango (3.2f));
	}

	IEnumerator wait_mango(float WaitTime)
	{
		yield return new WaitForSeconds (WaitTime);


		hit.Play ();

		mango_layer.SetActive (false);
		iTween.RotateTo(mango_btn,iTween.Hash("x",-180f,"islocal",true,"easetype",iTween.EaseType.linear,"time",0.1f));
		GameObject.Find ("deliver").GetComponent<BoxCollider> ().enabled = true;

		foreach (GameObject c in GameObject.FindGameObjectsWithTag("cone")) {
			c.AddComponent<Drag_Street_food_maker>();                                                                 

		}

		deliver_hand.SetActive (true);
	}








	public void blueberry_fun()
	{
		hit.gameObject.transform.position = blueberry_btn.transform.position;
		hit.Play ();

		blueberry_hand.SetActive (false);

		blueberry_btn.GetComponent<BoxCollider> ().enabled = false;
		iTween.RotateTo(blueberry_btn,iTween.Hash("x",180f,"islocal",true,"easetype",iTween.EaseType.linear,"time",0.1f));
		blueberry_layer.SetActive (true);

		iTween.ScaleTo(GameObject.Find("blueberry_flayour"),iTween.Hash("x",1.3f,"y",1.3f,"islocal",true,"easetype",iTween.EaseType.linear,"time",3f));

		StartCoroutine (wait_blueberry (3.2f));
	}

	IEnumerator wait_blueberry(float WaitTime)
	{
		yield return new WaitForSeconds (WaitTime);


		hit.Play ();

		blueberry_layer.SetActive (false);
		iTween.RotateTo(blueberry_btn,iTween.Hash("x",-180f,"islocal",true,"easetype",iTween.EaseType.linear,"time",0.1f));
		GameObject.Find ("deliver").GetComponent<BoxCollider> ().enabled = true;

		foreach (GameObject c in GameObject.FindGameObjectsWithTag("cone")) {
			c.AddComponent<Drag_Street_food_maker>();                                                                 

		}
		deliver_hand.SetActive (true);
	}



	public void banana_fun()
	{
		hit.gameObject.transform.position = banana_btn.transform.position;
		hit.Play ();

		banana_hand.SetActive (false);

		banana_btn.GetComponent<BoxCollider> ().enabled = false;
		iTween.RotateTo(banana_btn,iTween.Hash("x",180f,"islocal",true,"easetype",iTween.EaseType.linear,"time",0.1f));
		banana_layer.SetActive (true);

		iTween.ScaleTo(GameObject.Find("banana_flayour"),iTween.Hash("x",1.3f,"y",1.3f,"islocal",true,"easetype",iTween.EaseType.linear,"time",3f));

		// As in every handler, the flavour's hand is hidden before the pour, and deliver_hand is
		// shown only when the coroutine ends.
		StartCoroutine (wait_banana (3.2f));
	}

	IEnumerator wait_banana(float WaitTime)
	{
		yield return new WaitForSeconds (WaitTime);


		hit.Play ();

		banana_layer.SetActive (false);
		iTween.RotateTo(banana_btn,iTween.Hash("x",-180f,"islocal",true,"easetype",iTween.EaseType.linear,"time",0.1f));
		GameObject.Find ("deliver").GetComponent<BoxCollider> ().enabled = true;

		foreach (GameObject c in GameObject.FindGameObjectsWithTag("cone")) {
			// Only objects tagged "cone" at this moment get the component; a cone created later
			// does not.
			c.AddComponent<Drag_Street_food_maker>();                                                                 

		}
		deliver_hand.SetActive (true);
	}

}
