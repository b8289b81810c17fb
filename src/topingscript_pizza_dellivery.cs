/*
 * Runs the topping step for the pizza chosen earlier. Start reads slct_pizza_pizza_dellivery (1, 2
 * or 3) to show one topping grid and leaves only the ketchup button live. Pressing it brings the
 * ketchup bottle in and makes it draggable; ketchpwork, started through ktchpcall, pours, removes
 * the bottle and enables that pizza's topping buttons. A topping button slides in a g_ grid, and
 * i_select arms placement, after which each click in a strip over the pizza clones an item onto
 * the dough. The eighth item reveals the next button, and GameManager flags and counters carry
 * this state between calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class topingscript_pizza_dellivery : MonoBehaviour
{
	/// <summary>
	/// Bottle tweened in by k_btton, made draggable by dragketchp, and tilted and removed by
	/// ketchpwork.
	/// </summary>
	public GameObject ktcp;
	/// <summary>
	/// Splash that is visible and animated only while ketchpwork pours.
	/// </summary>
	public GameObject ksplsh;
	public GameObject p_tray;
	public GameObject prtygrid;
	public GameObject wdnggrid;
	public GameObject bdaygrid;
	/// <summary>
	/// Prefabs for placed toppings, indexed by titms_pizza_dellivery as set by i_select.
	/// </summary>
	public	GameObject[] items;
	/// <summary>
	/// Reused on each click for the world point under the pointer, with z forced to 0.
	/// </summary>
	public	Vector3 Position;
	public ParticleSystem cmp;
   public ParticleSystem endp;
   public AudioSource scmp;
	
	void Start ()
	{	
		
		PlayerPrefs.SetInt("load", 0);
		// Placement stays off until i_select arms it, so clicks on the pizza do nothing before a
		// topping is picked.
		GameManager.Instance.topng_pizza_dellivery = false;
		
		
		// sitems counts placed items and s_topng marks the done state; both start at 0 so the
		// eighth-item check in Update can fire once.
		GameManager.Instance.sitems_pizza_dellivery = 0;
		GameManager.Instance.s_topng_pizza_dellivery = 0;
		
		// The bottle cannot be grabbed until dragketchp enables this collider after the bottle
		// reaches its spot.
		ktcp.GetComponent<BoxCollider>().enabled = false;
		p_tray.GetComponent<BoxCollider>().enabled = false;
		ksplsh.GetComponent<MeshRenderer>().enabled = false;
		
		// Each branch slides in one grid, deactivates the two grid objects not used and disables
		// every topping button that ketchpwork later enables, so ketchup comes first. Selection 1
		// keeps wdnggrid active, 2 keeps prtygrid and 3 keeps bdaygrid; with 0, none of the
		// branches run and no grid moves.
		if(GameManager.Instance.slct_pizza_pizza_dellivery == 1)
		{
			iTween.MoveTo(GameObject.Find("sgrid"), iTween.Hash("x", -4.27f, "y", -0.75f, "time", 1f));
			iTween.ScaleTo(GameObject.Find("b_ketchp"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
			prtygrid.SetActive(false);
			bdaygrid.SetActive(false);
			GameObject.Find("b_cheese").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("b_veg").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("b_sfood").GetComponent<tk2dButton>().enabled = false;
		}
		if(GameManager.Instance.slct_pizza_pizza_dellivery == 2)
		{
			iTween.MoveTo(GameObject.Find("vgrid"), iTween.Hash("x", -4.27f, "y", -0.75f, "time", 1f));
			iTween.ScaleTo(GameObject.Find("b_ketchp"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
			wdnggrid.SetActive(false);
			bdaygrid.SetActive(false);
			GameObject.Find("b_cheese").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("b_veg").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("b_sfchkn").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("b_sfchkn1").GetComponent<tk2dButton>().enabled = false;
		}
		if(GameManager.Instance.slct_pizza_pizza_dellivery == 3)
		{
			iTween.MoveTo(GameObject.Find("bgrid"), iTween.Hash("x", -4.27f, "y", -0.75f, "time", 1f));
			iTween.ScaleTo(GameObject.Find("b_ketchp"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
			prtygrid.SetActive(false);
			wdnggrid.SetActive(false);
			GameObject.Find("b_cheese").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("b_veg").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("b_chicken").GetComponent<tk2dButton>().enabled = false;
		}
		
				
		StartCoroutine("textwork");
		}
	
	void Update()
	{
		if(PlayerPrefs.GetInt("load") == 1)
		{
			PlayerPrefs.SetInt("load",0);
			// This goes straight to ovenscene_pizza, while nextbutton goes through LoadingScene.
			Application.LoadLevel("ovenscene_pizza");
		}
		if(Input.GetMouseButtonDown(0))
		{
			// Only the ray origin's x and y are used, as the pointer's world position.
			Ray ray= Camera.main.ScreenPointToRay(Input.mousePosition);
			Position=new Vector3(ray.origin.x,ray.origin.y,0);
			// The nested checks form an open box: x strictly between -1.32 and 0.96, and y
			// strictly between -2.89 and -1.7. A click at (0, -2.0) places an item, while one at
			// (0, -1.7) or (0.96, -2.0) does not.
			if(ray.origin.x >-1.32f)
			{
				if(ray.origin.x < 0.96f)
				{
					if(ray.origin.y >-2.89f)
					{
						if(ray.origin.y <-1.7f && GameManager.Instance.topng_pizza_dellivery == true)
						{
							iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 10f, "y", -0.33f, "time", 1f));
							GameObject.Find ("b_click").GetComponent<AudioSource>().Play();
							cmp.Play ();
							// The clone is parented to "dough" so it follows that object; titms
							// must be a valid index into items.
							GameObject clone =  Instantiate(items[GameManager.Instance.titms_pizza_dellivery],Position, transform.localRotation)as GameObject;
							GameManager.Instance.sitems_pizza_dellivery++;
							clone.transform.parent = GameObject.Find("dough").transform;
						}
					}
				}
			}
		}
		// Runs once when the count reaches 8: s_topng_pizza_dellivery 10 marks it done.
		if(GameManager.Instance.sitems_pizza_dellivery == 8 && GameManager.Instance.s_topng_pizza_dellivery != 10)
		{
				// This check runs after the click handling in the same frame, and only one press
				// registers per frame, so the count is seen at 8 before a later click can raise
				// it. Further clicks still add items but bring no second reveal.
				cmp.Play ();
			scmp.Play ();
			iTween.MoveTo(GameObject.Find ("next"), iTween.Hash("x", 4f,"y", 1.79f ,"time",1f,"delay",0.3f));
			
			iTween.ScaleTo(GameObject.Find ("next"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time",1f, "looptype", iTween.LoopType.pingPong));
			GameManager.Instance.s_topng_pizza_dellivery = 10;
		}
		
		
	}
	
	/// <summary>
	/// Arms placement and stores the prefab index. It parks the indicator at (0.66, -1.72), which
	/// is inside the placement strip just below its -1.7 top edge. Later calls only swap the index,
	/// and placement stays armed.
	/// </summary>
	public void i_select(int itm)
	{
		GameManager.Instance.topng_pizza_dellivery = true;
		GameManager.Instance.titms_pizza_dellivery = itm;
		GameObject.Find("indicator").transform.position = new Vector2(0.66f,-1.72f);
	}
   
	/// <summary>
	/// Disabling b_ketchp makes this press one-shot; dragketchp runs when the bottle reaches (3.54,
	/// -1.95).
	/// </summary>
	public void k_btton()
	{
		
		
		GameObject.Find ("click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(ktcp, iTween.Hash("x", 3.54f, "y", -1.95f, "time", 1f, "oncomplete", "dragketchp", "OnCompleteTarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 3.7f, "y", -0.91f, "time", 1f, "delay", 0.1f));
		iTween.ScaleTo(GameObject.Find("b_ketchp"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
		GameObject.Find("b_ketchp").GetComponent<tk2dButton>().enabled = false;
	}
	
	/// <summary>
	/// The drag is attached 0.2 s after the bottle stops, and the collider that Start turned off is
	/// enabled 0.1 s later.
	/// </summary>
	IEnumerator dragketchp()
	{
		yield return new WaitForSeconds(0.2f);
		ktcp.AddComponent<Drag1_pizza_dellivery>();
		yield return new WaitForSeconds(0.1f);
		ktcp.GetComponent<BoxCollider>().enabled = true;
		
	}
	/// <summary>
	/// Timeline from ktchpcall: the tilt to 50 degrees starts at 0.3 s, splash and sound at 0.5 s,
	/// and klayer grows over 7 s from 0.8 s. The pour stops at 7.8 s, the bottle tilts back and
	/// leaves for x 8 at 8.8 s, and the buttons unlock at 9.3 s.
	/// </summary>
	IEnumerator ketchpwork()
	{
		yield return new WaitForSeconds(0.3f);
		iTween.RotateTo(ktcp, iTween.Hash("z", 50f, "time", 1f));
		yield return new WaitForSeconds(0.2f);
		ksplsh.GetComponent<MeshRenderer>().enabled = true;
		ksplsh.GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("s_ketchp").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		iTween.ScaleTo(GameObject.Find("klayer"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 7f));
		yield return new WaitForSeconds(7f);
		ksplsh.GetComponent<MeshRenderer>().enabled = false;
		ksplsh.GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("s_ketchp").GetComponent<AudioSource>().Stop();
		iTween.RotateTo(ktcp, iTween.Hash("z", 0, "time", 1f));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(ktcp, iTween.Hash("x", 8, "time", 1f));
		cmp.Play ();
			scmp.Play ();
		yield return new WaitForSeconds(0.5f);
		// These sets mirror the buttons Start disabled for each pizza, and b_ketchp stays off. For
		// pizza 2, b_sfchkn1 is enabled but not pulsed.
		if(GameManager.Instance.slct_pizza_pizza_dellivery == 1)
		{
			GameObject.Find("b_cheese").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("b_veg").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("b_sfood").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("b_ketchp").GetComponent<tk2dButton>().enabled = false;
			iTween.ScaleTo(GameObject.Find("b_cheese"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("b_veg"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("b_sfood"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
		}
		if(GameManager.Instance.slct_pizza_pizza_dellivery == 2)
		{
			GameObject.Find("b_cheese").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("b_veg").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("b_sfchkn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("b_sfchkn1").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("b_ketchp").GetComponent<tk2dButton>().enabled = false;
			iTween.ScaleTo(GameObject.Find("b_sfchkn"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("b_veg"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("b_cheese"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
		}
		if(GameManager.Instance.slct_pizza_pizza_dellivery == 3)
		{
			GameObject.Find("b_chicken").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("b_cheese").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("b_veg").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("b_ketchp").GetComponent<tk2dButton>().enabled = false;
			iTween.ScaleTo(GameObject.Find("b_chicken"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("b_cheese"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("b_veg"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
		}
	}
	public void ktchpcall()
	{
		StartCoroutine("ketchpwork");
	}
	/// <summary>
	/// Each topping-grid button brings its g_ grid to (4.25, -0.76) and sends other grids and the
	/// bottle to x 8, the spot ketchpwork also sends the bottle to.
	/// </summary>
	public void ch_button()
	{
		
		
		GameObject.Find ("i_click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("g_cheese"), iTween.Hash("x", 4.25f, "y", -0.76f,"time",1f));
		iTween.MoveTo(ktcp, iTween.Hash("x", 8f, "time",1f));
		iTween.MoveTo(GameObject.Find("g_vegtble"), iTween.Hash("x", 8f, "y", -0.25f, "time",1f));
		iTween.MoveTo(GameObject.Find("g_chicken"), iTween.Hash("x", 8f, "y", -0.25f, "time",1f));
		iTween.MoveTo(GameObject.Find("g_sfood"), iTween.Hash("x", 8f, "y", -0.25f, "time",1f));
	}
	public void vg_button()
	{
		
		GameObject.Find ("i_click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("g_vegtble"), iTween.Hash("x", 4.25f, "y", -0.76f,"time",1f));
		iTween.MoveTo(GameObject.Find("g_chicken"), iTween.Hash("x", 8f, "y", -0.25f, "time",1f));
		iTween.MoveTo(GameObject.Find("g_cheese"), iTween.Hash("x", 8f, "y", -0.25f, "time",1f));
		iTween.MoveTo(GameObject.Find("g_sfood"), iTween.Hash("x", 8f, "y", -0.25f, "time",1f));
		iTween.MoveTo(ktcp, iTween.Hash("x", 8f, "time",1f));
	}
	public void chk_button()
	{
		
		GameObject.Find ("i_click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("g_chicken"), iTween.Hash("x", 4.25f, "y", -0.76f,"time",1f));
		iTween.MoveTo(GameObject.Find("g_vegtble"), iTween.Hash("x", 8f, "y", -0.25f, "time",1f));
		iTween.MoveTo(GameObject.Find("g_cheese"), iTween.Hash("x", 8f, "y", -0.25f, "time",1f));
		iTween.MoveTo(ktcp, iTween.Hash("x", 8f, "time",1f));
	}
	public void sf_button()
	{
		
		GameObject.Find ("i_click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("g_sfood"), iTween.Hash("x", 4.25f, "y", -0.76f,"time",1f));
		iTween.MoveTo(GameObject.Find("g_vegtble"), iTween.Hash("x", 8f, "y", -0.25f, "time",1f));
		iTween.MoveTo(GameObject.Find("g_cheese"), iTween.Hash("x", 8f, "y", -0.25f, "time",1f));
		iTween.MoveTo(ktcp, iTween.Hash("x", 8f, "time",1f));
	}
	/// <summary>
	/// Shows two grids side by side: g_sfood at x 4.25 and g_chicken at x 3.14.
	/// </summary>
	public void sfch_button()
	{
		
		GameObject.Find ("i_click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("g_sfood"), iTween.Hash("x", 4.25f, "y", -0.76f,"time",1f));
		iTween.MoveTo(GameObject.Find("g_chicken"), iTween.Hash("x", 3.14f, "y", -0.76f,"time",1f));
		iTween.MoveTo(GameObject.Find("g_vegtble"), iTween.Hash("x", 8f, "y", -0.25f, "time",1f));
		iTween.MoveTo(GameObject.Find("g_cheese"), iTween.Hash("x", 8f, "y", -0.25f, "time",1f));
		iTween.MoveTo(ktcp, iTween.Hash("x", 8f, "time",1f));
	}
	/// <summary>
	/// The title text grows after 0.5 s and shakes while its sound plays for 2 s, then shrinks to
	/// 0.
	/// </summary>
	IEnumerator textwork()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("scale", new Vector3(1, 1, 1)));
		GameObject.Find("s_topng").GetComponent<AudioSource>().Play ();
		iTween.ShakeRotation(GameObject.Find("text"), iTween.Hash("amount", new Vector3(1.5f, 1.5f, 1.5f), "time", 0.3f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
		yield return new WaitForSeconds(2f);
			GameObject.Find("s_topng").GetComponent<AudioSource>().Stop();
		iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("scale", new Vector3(0, 0, 0)));
		
	}
	/// <summary>
	/// SceneNumber is static, so it is already set when LoadingScene starts; child 1 is shown as
	/// the scene is left.
	/// </summary>
	public void nextbutton(){
		GameObject.Find("nxt").GetComponent<AudioSource>().Play ();
		transform.gameObject.transform.GetChild(1).gameObject.SetActive(true);
		LoadingScene.SceneNumber = 24;
		Application.LoadLevel ("LoadingScene");
		
	}
	
	
	/// <summary>
	/// Backs out through LoadingScene with SceneNumber 22 and destroys the tray object.
	/// </summary>
	public void backbutton()
	{
		GameObject.Find("nxt").GetComponent<AudioSource>().Play ();
		LoadingScene.SceneNumber = 22;
		Application.LoadLevel("LoadingScene");
		Destroy (GameObject.Find ("tray"));
	}
}
