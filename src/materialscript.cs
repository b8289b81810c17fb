/*
 * Runs a step-by-step cooking sequence in which each ingredient item is tweened into place, made
 * draggable, and poured through a public call that starts a coroutine. That coroutine sets a
 * shared GameManager flag. Update polls these flags every frame and fades sprite layers by a fixed
 * alpha step. Once a layer crosses its threshold, Update plays effects, sends the used item away,
 * tweens in the next one and clears the flag. iTween oncomplete callbacks name the drag coroutines
 * by string, which chains flavour to the onion bowl and ketchup to the spoon; the spoon step ends
 * by showing the next button.
 */
using UnityEngine;
using System.Collections;

public class materialscript : MonoBehaviour {

	public ParticleSystem p_system;
	public ParticleSystem p_system1;
	public AudioSource cmp;

	// Use this for initialization
	void Start () 
	{
		// Clears the key so a leftover value of 1 cannot trigger the scene jump in Update on the
		// first frame.
		PlayerPrefs.SetInt ("load",0);
		// Layers start fully transparent; Update later raises or lowers their alpha by 0.005 per
		// frame.
		GameObject.Find ("player").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		GameObject.Find ("klayer").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		GameObject.Find ("mixture").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		// With no "time" key, iTween uses its default duration. On completion it calls dragflavour
		// on this object by name, so renaming that coroutine silently breaks the chain.
		iTween.MoveTo (GameObject.Find ("pflavour"), iTween.Hash ("x", -3.72f, "y", -1.58f, "oncomplete", "dragflavour", "OnCompleteTarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("indicator"), iTween.Hash ("x", -3.27f, "y", -0.17f, "time", 1f,"delay",0.2f));
		// Colliders stay off until the drag coroutines enable them, so items cannot be grabbed
		// while still moving in.
		GameObject.Find ("pflavour").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("spoon1").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("ksplash").GetComponent<MeshRenderer> ().enabled = false;

		// The flags live on the shared GameManager instance, so they are reset here to keep a fade
		// from starting before its pour does.
		GameManager.Instance.flavr_fast_food = false;
		GameManager.Instance.ktp_fast_food=false;
		GameManager.Instance.spn_fast_food=false;

		GameManager.Instance.onin_fast_food = 0;
		GameManager.Instance.btr_fast_food=0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKey(KeyCode.Escape))
		{	Application.LoadLevel("plevel_2");
		}
		
		// Resetting the key before loading keeps the jump from repeating when the value is read
		// again.
		if(PlayerPrefs.GetInt("load") == 1)
		{
			PlayerPrefs.SetInt("load",0);
			Application.LoadLevel("plevel_4");			
		}

		// Alpha climbs from 0 by 0.005 per frame and must pass 1, which takes about 200 frames, so
		// the reveal speed depends on frame rate.
		if (GameManager.Instance.flavr_fast_food == true) 
		{
			GameObject.Find ("player").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("player").GetComponent<tk2dSprite> ().color.a+0.005f);
			if(GameObject.Find ("player").GetComponent<tk2dSprite> ().color.a>1f)
			{	GameObject.Find("s_flavour").GetComponent<AudioSource>().Stop();
				GameObject.Find("fsplash").GetComponent<ParticleSystem>().Stop();
				iTween.RotateTo (GameObject.Find("pflavour"), iTween.Hash("z",-60f,"time", 1f,"delay",1f));
				iTween.MoveTo (GameObject.Find ("pflavour"), iTween.Hash ("x",-8f,"y", 1.91f,"time", 1f,"delay",1.2f));
				p_system1.Play ();
				p_system.Play ();
				cmp.Play ();
				iTween.MoveTo (GameObject.Find ("obowl"), iTween.Hash ("x", -3.74f, "y", -2.13f, "time", 1f,"oncomplete", "dragonion", "OnCompleteTarget", this.gameObject,"delay", 1.5f));
				iTween.MoveTo (GameObject.Find ("indicator"), iTween.Hash ("x", -3.27f, "y", -0.17f, "time", 1f,"delay",1.6f));
				// Clearing the flag ends the fade so the effects and tweens above start only once.
				GameManager.Instance.flavr_fast_food= false;
			}
		}

		if (GameManager.Instance.ktp_fast_food == true) 
		{
			GameObject.Find ("klayer").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("klayer").GetComponent<tk2dSprite> ().color.a+0.005f);
			if(GameObject.Find ("klayer").GetComponent<tk2dSprite> ().color.a>1f)
			{GameObject.Find("s_ketchp").GetComponent<AudioSource>().Stop();
				GameObject.Find("ksplash").GetComponent<tk2dSpriteAnimator>().Stop();
				GameObject.Find("ksplash").GetComponent<MeshRenderer>().enabled=false;
				iTween.RotateTo (GameObject.Find("ketchp"), iTween.Hash("z",0f,"time", 1f,"delay",1f));
				iTween.MoveTo (GameObject.Find ("ketchp"), iTween.Hash("x",-8f,"y", 1.91f,"time", 1f,"delay",1.2f));
				p_system1.Play ();
				p_system.Play ();
				cmp.Play ();
				iTween.MoveTo (GameObject.Find ("spoon1"), iTween.Hash ("x", -3.58f, "y", -1.97f, "time", 1f,"delay", 1.4f,"oncomplete", "dragspoon1", "OnCompleteTarget", this.gameObject));
				iTween.MoveTo (GameObject.Find ("indicator"), iTween.Hash ("x", -3.27f, "y", -0.17f, "time", 1f,"delay",1.5f));
				GameManager.Instance.ktp_fast_food = false;
			}
		}
		// The nested checks require all five layers at or below zero and the mixture above one
		// before finishing. A layer that starts at a higher alpha delays the finish.
		if (GameManager.Instance.spn_fast_food == true) 
		{
			// The five ingredient layers fade out while the mixture fades in at the same per-frame
			// step, so the two cross over in about 200 frames.
			GameObject.Find ("player").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("player").GetComponent<tk2dSprite> ().color.a-0.005f);
			GameObject.Find ("klayer").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("klayer").GetComponent<tk2dSprite> ().color.a-0.005f);
			GameObject.Find ("b_1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("b_1").GetComponent<tk2dSprite> ().color.a-0.005f);
			GameObject.Find ("b_2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("b_2").GetComponent<tk2dSprite> ().color.a-0.005f);
			GameObject.Find ("b_3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("b_3").GetComponent<tk2dSprite> ().color.a-0.005f);
			GameObject.Find ("mixture").GetComponent<tk2dSprite> ().color = new Color (1f,1f, 1f, GameObject.Find ("mixture").GetComponent<tk2dSprite> ().color.a+0.005f);
			if (GameObject.Find ("player").GetComponent<tk2dSprite> ().color.a <=0f) 
			{
				if (GameObject.Find ("klayer").GetComponent<tk2dSprite> ().color.a <= 0f) 
				{
					if (GameObject.Find ("b_1").GetComponent<tk2dSprite> ().color.a <= 0f) 
					{
						if (GameObject.Find ("b_2").GetComponent<tk2dSprite> ().color.a <= 0f) 
						{
							if (GameObject.Find ("b_3").GetComponent<tk2dSprite> ().color.a <= 0f) 
							{
								if (GameObject.Find ("mixture").GetComponent<tk2dSprite> ().color.a >1f) 
								{
									p_system1.Play ();
									p_system.Play ();
									cmp.Play ();
									// Stops the spoon's 3 s shake, if still running, before the next button
									// moves in.
									iTween.Stop(GameObject.Find("spoon1"));
									iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.57f,"y",-2.48f,"time", 1f));
									GameManager.Instance.spn_fast_food = false;
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Invoked by iTween's oncomplete; the short wait lets the move settle before Drag_fast_food is
	/// attached and the collider turned on.
	/// </summary>
	IEnumerator dragflavour()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("pflavour").AddComponent<Drag_fast_food>();
		GameObject.Find ("pflavour").GetComponent<BoxCollider> ().enabled = true;
	}
	/// <summary>
	/// Tilts the item, starts the sound and splash 0.3 s into the tilt, then sets the flag that
	/// starts the fade in Update. The splash is parented to the bowl so it stays with the bowl
	/// rather than with the tilting item.
	/// </summary>
	IEnumerator flavourwork()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo (GameObject.Find("pflavour"), iTween.Hash("z",-110f,"time", 1f));
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("s_flavour").GetComponent<AudioSource>().Play();
		GameObject.Find("fsplash").GetComponent<ParticleSystem>().Play();
		GameObject.Find("fsplash").transform.parent = GameObject.Find("bowl").transform;
		GameManager.Instance.flavr_fast_food = true;
	}
	public void flavourcall()
	{
		// Started by name, so the string must match the coroutine's name exactly.
		StartCoroutine("flavourwork");
	}

	IEnumerator dragonion()
	{
		yield return new WaitForSeconds(0.2f);
		// Each of o_1 through o_4 must exist in the scene, or Find returns null and AddComponent
		// throws.
		for (int i1=1; i1<=4; i1++) 
		{
			GameObject.Find ("o_" + i1).AddComponent<Drag_fast_food>();
		}
	}

	IEnumerator dragbutter()
	{
		yield return new WaitForSeconds(0.2f);
		for (int i1=1; i1<=3; i1++) 
		{
			GameObject.Find("b_"+i1).AddComponent<Drag_fast_food>();
		}
	}

	public void buttercall()
	{
		StartCoroutine("dragbutter");
	}

	IEnumerator dragketchp()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("ketchp").AddComponent<Drag_fast_food>();
	}
	public void ketchpcall()
	{
		StartCoroutine("dragketchp");
	}
	IEnumerator ketchpwork()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo (GameObject.Find("ketchp"), iTween.Hash("z",-50f,"time", 1f));
		// The splash renderer is shown here and hidden again in Update once the ketchup layer is
		// fully visible.
		GameObject.Find("ksplash").GetComponent<MeshRenderer>().enabled=true;
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("s_ketchp").GetComponent<AudioSource>().Play();
		GameObject.Find("ksplash").GetComponent<tk2dSpriteAnimator>().Play();
		GameManager.Instance.ktp_fast_food =true;

	}
	public void callketchp()
	{
		StartCoroutine("ketchpwork");
	}
	IEnumerator dragspoon1()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("spoon1").AddComponent<Drag_fast_food>();
		// The collider is enabled 0.1 s after the drag component is added rather than in the same
		// frame.
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("spoon1").GetComponent<BoxCollider> ().enabled = true;
	}
	IEnumerator spoon1work()
	{
		yield return new WaitForSeconds(0.5f);
		// The shake runs for 3 s while the flag is set at once, so the crossfade may finish first;
		// Update stops the shake in that case.
		iTween.ShakeRotation(GameObject.Find("spoon1"), iTween.Hash("amount",new Vector3(3,3,3),"time", 3f));
		GameManager.Instance.spn_fast_food=true;

	}
	public void spoon1call()
	{
		StartCoroutine("spoon1work");
	}

	public void nextbutton()
	{	transform.GetChild (1).gameObject.SetActive (true);
		GameObject.Find ("c_next").GetComponent<AudioSource> ().Play ();
		// Set before loading so the loading scene can read which scene to open next.
		LoadingScene.SceneNumber=35;
		Application.LoadLevel("LoadingScene");
	}
}
