/*
 * Runs the oven step of the pizza sequence. Start resets the shared "load" key, the tray and the
 * "close" object, marks the tray as bound for the oven, and plays a title animation. Other scripts
 * drive the rest through ovencall, which bakes and brings in the box, and pizzaboxcall, which
 * closes the box and reveals the next button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ovenscript: MonoBehaviour {

	public	ParticleSystem cmp;
   public ParticleSystem endp;
   public AudioSource scmp;
	
	void Start () 
	{	
		
		PlayerPrefs.SetInt("load", 0);
		// Child 1 stays hidden until nextbutton shows it as the scene is left.
		transform.gameObject.transform.GetChild(1).gameObject.SetActive(false);
		GameObject.Find("tray").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("close").GetComponent<MeshRenderer>().enabled = false;
		
		
			// The tray goes into the oven first, and into the box only after dragpizza sets the
			// second flag at the end of the oven sequence.
			GameManager.Instance.o_t_pizza_dellivery = true;
			GameManager.Instance.o_t1_pizza_dellivery = false;
			
		iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", -2.3f, "y", -0.89f, "time", 1f));
		StartCoroutine("textwork");
	
	 }
	

	/// <summary>
	/// Awake runs before Start, so the tray is in place before anything else touches it; ovenwork
	/// later tweens it back to this same point.
	/// </summary>
	public void Awake()
	{
		GameObject.Find ("tray").transform.position = new Vector2 (-2.8f, -2.3f);
	}
	void Update()
	{
		// Start clears the key, so a value of 1 left in PlayerPrefs from an earlier scene cannot
		// cause an instant jump.
		if(PlayerPrefs.GetInt("load") == 1)
		{
			PlayerPrefs.SetInt("load",0);
			Application.LoadLevel("dressupscene");
		}
	}
	/// <summary>
	/// Timeline after ovencall: the door squashes at 3 s, the tray returns and the door restores
	/// over 1.5 s from 3.4 s, the oven slides to x 8 at 4.4 s, and the box starts moving at 5.9 s;
	/// iTween then calls dragpizza on this object.
	/// </summary>
	IEnumerator ovenwork()
	{
		
		yield return new WaitForSeconds(3f);
		iTween.ScaleTo(GameObject.Find("door"), iTween.Hash("scale", new Vector3(0.1f, 1, 1)));
		GameObject.Find ("time").GetComponent<AudioSource> ().Stop ();
			cmp.Play();
		  scmp.Play ();
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo(GameObject.Find ("tray"), iTween.Hash("x", -2.8f, "y", -2.3f, "time", 1f));
		iTween.ScaleTo(GameObject.Find ("tray"), iTween.Hash("scale", new Vector3(1, 1, 1)));
		cmp.Play();
		iTween.ScaleTo(GameObject.Find("door"), iTween.Hash("scale", new Vector3(1, 1, 1), "time", 1.5f));
		iTween.MoveTo(GameObject.Find ("indicator1"), iTween.Hash("x", -1.97f, "y", -0.85f, "time", 1f));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (GameObject.Find ("oven"), iTween.Hash ("x", 8f, "time", 1f));
		   cmp.Play();
		   scmp.Play ();
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo (GameObject.Find ("box"), iTween.Hash ("x", 1.67f, "y", -1.88f, "oncomplete", "dragpizza", "OnCompleteTarget", this.gameObject));
		
	}
	public void ovencall()
	{
		StartCoroutine("ovenwork");
	}
	/// <summary>
	/// Runs when the box tween completes, so the tray becomes draggable toward the box 0.3 s after
	/// the box stops.
	/// </summary>
	IEnumerator dragpizza()
	{
		yield return new WaitForSeconds(0.2f);
		// A new drag for the box drop; the collider, on since Start, is set on again after it.
		GameObject.Find("tray").AddComponent<Drag1_pizza_dellivery>();
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("tray").GetComponent<BoxCollider>().enabled = true;
		GameManager.Instance.o_t1_pizza_dellivery = true;
	}
	/// <summary>
	/// The "open" mesh hides at 1 s and the "close" mesh appears at 1.3 s, so the two never show
	/// together; the next button slides in pulsing at 2.3 s.
	/// </summary>
	IEnumerator pizzabox()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find("open").GetComponent<MeshRenderer>().enabled = false;
		yield return new WaitForSeconds (0.3f);
		GameObject.Find("close").GetComponent<MeshRenderer>().enabled = true;
		endp.Play();
		scmp.Play();
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find ("next"), iTween.Hash("x", 3.91f, "y", -2.46f, "time", 1f));
		iTween.ScaleTo(GameObject.Find ("next"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time",1f, "looptype", iTween.LoopType.pingPong));
	}
	public void pizzaboxcall()
	{
		StartCoroutine("pizzabox");
	}
	
	IEnumerator textwork()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("scale", new Vector3(1, 1, 1)));
		GameObject.Find("s_bake").GetComponent<AudioSource>().Play ();
		iTween.ShakeRotation(GameObject.Find("text"), iTween.Hash("amount", new Vector3(1.5f, 1.5f, 1.5f), "time", 0.3f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
		yield return new WaitForSeconds(2f);
			GameObject.Find("s_bake").GetComponent<AudioSource>().Stop();
		iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("scale", new Vector3(0, 0, 0)));
		
	}
	/// <summary>
	/// Statements after LoadLevel still run in this frame because the level change is not
	/// immediate, so the tray is still moved to (8, 1).
	/// </summary>
	public void nextbutton(){
		GameObject.Find("s_next").GetComponent<AudioSource>().Play ();
		transform.gameObject.transform.GetChild(1).gameObject.SetActive(true);
		LoadingScene.SceneNumber = 25;
		Application.LoadLevel ("LoadingScene");
		GameObject.Find ("tray").transform.position = new Vector2 (8, 1f);
	}
	
	
	/// <summary>
	/// Same sound and loader path as nextbutton, but with SceneNumber 23, and the tray is destroyed
	/// rather than moved.
	/// </summary>
	public void backbutton()
	{
		GameObject.Find("s_next").GetComponent<AudioSource>().Play ();
		LoadingScene.SceneNumber =23 ;
		 Application.LoadLevel("LoadingScene");
		
		Destroy (GameObject.Find ("tray"));
	}
	
}
