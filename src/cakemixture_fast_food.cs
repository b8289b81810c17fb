/*
 * Runs the scene's cake-batter sequence as a chain of steps: spoon, flour, milk, oil, egg, the
 * mixing machine, pouring the bowl, and the tray with the baked cake. For each step, an iTween
 * move brings the item in. Its oncomplete callback names a drag method here, which attaches
 * Drag2_fast_food and enables the item's collider. The public call methods start that step's
 * pouring animation, which ends by setting a flag on GameManager.Instance. Update then changes
 * sprite alpha by 0.005 per frame until a threshold, plays the completion effects, clears the flag
 * and tweens in the next item, so each step's finish is what starts the next.
 */
using System.Collections;
using UnityEngine;

public class cakemixture_fast_food : MonoBehaviour {

	/// <summary>
	/// Played together with cmp when the spoon, flour, milk, oil or roller step finishes. p_system1
	/// takes that role for the egg, bowl and oven steps. Nothing in this class assigns these
	/// fields, so they must be set from outside it.
	/// </summary>
	public ParticleSystem	p_system;
	public ParticleSystem	p_system1;
	public ParticleSystem   p_system2;
	/// <summary>
	/// Completion sound. Every place that plays p_system or p_system1 also plays it.
	/// </summary>
	public AudioSource    	cmp;

	void Start () {

		// Clears the reload request that Update polls, so a 1 left in PlayerPrefs does not send
		// the scene straight back to LoadingScene on the first frame.
		PlayerPrefs.SetInt ("load",0);
		// The sequence starts here: when the 1 s sbowl move ends, iTween calls movespoon on this
		// object. oncomplete names are plain strings resolved at run time, so renaming a callback
		// method means updating every string that names it.
		iTween.MoveTo (GameObject.Find ("sbowl"), iTween.Hash ("x", -3.96f, "y", -1.53f, "time", 1f, "oncomplete", "movespoon", "OnCompleteTarget", gameObject));
		GameObject.Find ("sparticle").GetComponent<MeshRenderer> ().enabled = false;

		// The step flags that Update reads start cleared, so none of its blocks run until their own
		// step sets them.
		GameManager.Instance.sp3_fast_food = true;
		GameManager.Instance.sp4_fast_food = false;
		GameManager.Instance.s_work_fast_food = false;
		GameManager.Instance.flor_fast_food = false;
		GameManager.Instance.b_oil_fast_food = false;
		GameManager.Instance.mlk_fast_food = false;
		GameManager.Instance.bwl_fast_food = false;
		GameManager.Instance.rol_fast_food = false;

		// All layer sprites start fully transparent. At 0.005 per frame from 0, slayer, flayer,
		// mlayer and olayer each need about 200 frames to pass the 1.0 their step waits for.
		GameObject.Find ("slayer").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f , 0.0f);
		GameObject.Find ("flayer").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f , 0.0f);
		GameObject.Find ("mlayer").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f , 0.0f);
		GameObject.Find ("olayer").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f , 0.0f);
		GameObject.Find ("mixture").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f , 0.0f);
		GameObject.Find ("cake").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f , 0.0f);

		// Colliders of later items stay off until their drag coroutine enables them, so none can
		// be used before its turn. Most hidden renderers are turned on later by the step
		// coroutines at the moment of pouring or cracking.
		GameObject.Find ("flour").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("milk").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("s_milk").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("oilsplash").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("oil").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("brkegg").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("g_pale").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("g_pale1").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("y_egg").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("b_egg").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("machine").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("bowl").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("mixlayer").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("pbowl").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("bcake").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("bcake").GetComponent<BoxCollider> ().enabled = false;
		
	}

	// Update is called once per frame
	void  Update () {

		// Nothing in this class sets "load" to 1. The key is reset before loading so the request
		// is not acted on again on a later frame. SceneNumber 32 is the same value nextbutton
		// passes.
		if (PlayerPrefs.GetInt ("load") == 1) {
			PlayerPrefs.SetInt ("load", 0);
			LoadingScene.SceneNumber = 32;
			Application.LoadLevel ("LoadingScene");
		}

		//spoon work
		if (GameManager.Instance.s_work_fast_food == true) {

			// Spoon step: slayer fades in while sparticle fades out, 0.005 each per frame. The end
			// needs both limits, so the step lasts as long as the slower fade.
			GameObject.Find ("slayer").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f , GameObject.Find ("slayer").GetComponent<tk2dSprite>().color.a + 0.005f);
			GameObject.Find ("sparticle").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f , GameObject.Find ("sparticle").GetComponent<tk2dSprite>().color.a - 0.005f);

			if (GameObject.Find ("slayer").GetComponent<tk2dSprite>().color.a > 1.0f) {
				if (GameObject.Find ("sparticle").GetComponent<tk2dSprite>().color.a <= 0) {
					GameObject.Find ("s_sugar").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("fsplash").GetComponent<ParticleSystem> ().Stop ();

					iTween.RotateTo (GameObject.Find ("spoon"), iTween.Hash ("z", 0.0f, "time", 1f));
					// fsplash is reparented under bowl, so from here on it follows the bowl's
					// transform rather than its previous parent.
					GameObject.Find ("fsplash").transform.parent = GameObject.Find ("bowl").transform;

					iTween.MoveTo (GameObject.Find ("spoon"), iTween.Hash ("x", -8.0f, "y", -2.62f, "time", 1f));
					// Only the sbowl tween carries a callback, so moveflour runs once, at the end
					// of this 1 s move. The indicator waits 1 s before moving.
					iTween.MoveTo (GameObject.Find ("sbowl"), iTween.Hash ("x", -8.0f, "y", -2.62f, "time", 1f, "oncomplete", "moveflour", "OnCompleteTarget", gameObject));
					iTween.MoveTo (GameObject.Find ("indicator"), iTween.Hash ("x", -8.0f, "y", -0.17f, "time", 1f, "delay", 1f));

					p_system.Play ();
					cmp.Play ();
					// Clearing the flag in the same frame the end actions fire keeps these tweens
					// and sounds from being restarted on every following frame.
					GameManager.Instance.s_work_fast_food = false;
				}
			}
		}
			
			//flour work
			if (GameManager.Instance.flor_fast_food == true) {		
				// Flour step: unlike the spoon step, only one alpha is checked before it ends.
				GameObject.Find ("flayer").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f , GameObject.Find ("flayer").GetComponent<tk2dSprite>().color.a + 0.005f);

				if (GameObject.Find ("flayer").GetComponent<tk2dSprite>().color.a > 1.0f) {
					Debug.Log ("stop");
					GameObject.Find ("s_flour").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("splash").GetComponent<ParticleSystem> ().Stop ();
					GameObject.Find ("splash").transform.parent = GameObject.Find ("bowl").transform;

					iTween.RotateTo (GameObject.Find ("flour"), iTween.Hash ("z", 0.0f, "time", 1f, "delay", 0.2f));
					iTween.MoveTo (GameObject.Find ("flour"), iTween.Hash ("x", -8.0f, "y", 1.91f, "time", 1f, "delay", 0.5f));

					p_system.Play ();
					cmp.Play ();
					// The milk waits 0.8 s, so the flour, which waits 0.5 s, has already started
					// leaving. The milk's oncomplete hands control to dragmilk.
					iTween.MoveTo (GameObject.Find ("milk"), iTween.Hash ("x", -3.74f, "y", -1.61f, "time", 1f, "oncomplete", "dragmilk", "OnCompleteTarget", gameObject,"delay", 0.8f));
					iTween.MoveTo (GameObject.Find ("indicator"), iTween.Hash ("x", -3.27f, "y", -0.17f, "time", 1f, "delay", 1f));
				
					GameManager.Instance.flor_fast_food = false;
					// Switches off the collider that dragflour enabled.
					GameObject.Find ("flour").GetComponent<BoxCollider> ().enabled = false;
				}
			}

			//milk work
			if (GameManager.Instance.mlk_fast_food == true) {
				// Same pattern as the flour step. This block only runs after milkwork sets
				// mlk_fast_food.
				GameObject.Find ("mlayer").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f , GameObject.Find ("mlayer").GetComponent<tk2dSprite>().color.a + 0.005f);

				if (GameObject.Find ("mlayer").GetComponent<tk2dSprite>().color.a > 1.0f) {
					// s_milk was shown by milkwork and stays visible until here.
					GameObject.Find ("s_milk").GetComponent<MeshRenderer> ().enabled = false;
					GameObject.Find ("milksound").GetComponent<AudioSource> ().Stop ();

					iTween.RotateTo (GameObject.Find ("milk"), iTween.Hash ("z", 0.0f, "time", 1f, "delay", 0.2f));
					iTween.MoveTo (GameObject.Find ("milk"), iTween.Hash ("x", -8.0f, "y", 1.91f, "time", 1f, "delay", 0.5f));

					p_system.Play ();
					cmp.Play ();
					// Oil goes to the same spot the milk used (-3.74, -1.61), and dragoil runs
					// when it arrives.
					iTween.MoveTo (GameObject.Find ("oil"), iTween.Hash ("x", -3.74f, "y", -1.61f, "time", 1f, "oncomplete", "dragoil", "OnCompleteTarget", gameObject,"delay", 0.8f));
					iTween.MoveTo (GameObject.Find ("indicator"), iTween.Hash ("x", -3.27f, "y", -0.17f, "time", 1f, "delay", 1f));
				
					GameManager.Instance.mlk_fast_food = false;
				}
			}

			//boil oil work
			if (GameManager.Instance.b_oil_fast_food == true) {
				// Oil step: olayer fades in. oilsplash, shown by oilwork, is hidden once olayer
				// passes 1.0.
				GameObject.Find ("olayer").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f , GameObject.Find ("olayer").GetComponent<tk2dSprite>().color.a + 0.005f);

				if (GameObject.Find ("olayer").GetComponent<tk2dSprite>().color.a > 1.0f) {
					GameObject.Find ("s_oil").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("oilsplash").GetComponent<MeshRenderer> ().enabled = false;
				
					iTween.RotateTo (GameObject.Find ("oil"), iTween.Hash ("z", 0.0f, "time", 1f, "delay", 0.2f));
					iTween.MoveTo (GameObject.Find ("oil"), iTween.Hash ("x", -8.0f, "y", 1.91f, "time", 1f, "delay", 0.5f));

					p_system.Play ();
					cmp.Play ();
					// The egg has no Update block. eggwork runs its whole animation on timed waits
					// and itself brings in the machine.
					iTween.MoveTo (GameObject.Find ("egg"), iTween.Hash ("x", -3.74f, "y", -1.61f, "time", 1f, "oncomplete", "dragegg", "OnCompleteTarget", gameObject,"delay", 0.8f));
					iTween.MoveTo (GameObject.Find ("indicator"), iTween.Hash ("x", -3.27f, "y", -0.17f, "time", 1f, "delay", 1f));
				
					GameManager.Instance.b_oil_fast_food = false;
				}
			}

			//roller work
			if (GameManager.Instance.rol_fast_food == true) {
				// Roller step: the four ingredient layers and b_egg fade out while mixture fades
				// in, all at 0.005 per frame. The nested checks need every layer at or below 0 and
				// mixture above 1. The layers ended their own steps just above 1.0, so this takes
				// about 200 frames and lasts until the slowest one gets there.
				GameObject.Find ("mlayer").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f , GameObject.Find ("mlayer").GetComponent<tk2dSprite>().color.a - 0.005f);
				GameObject.Find ("olayer").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f , GameObject.Find ("olayer").GetComponent<tk2dSprite>().color.a - 0.005f);
				GameObject.Find ("slayer").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f , GameObject.Find ("slayer").GetComponent<tk2dSprite>().color.a - 0.005f);
				GameObject.Find ("flayer").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f , GameObject.Find ("flayer").GetComponent<tk2dSprite>().color.a - 0.005f);
				GameObject.Find ("b_egg").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f , GameObject.Find ("b_egg").GetComponent<tk2dSprite>().color.a - 0.005f);
                GameObject.Find("mixture").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, GameObject.Find("mixture").GetComponent<tk2dSprite>().color.a + 0.005f);
                if (GameObject.Find ("mlayer").GetComponent<tk2dSprite>().color.a <= 0) {
					if (GameObject.Find ("olayer").GetComponent<tk2dSprite>().color.a <= 0.0f) {
						if (GameObject.Find ("slayer").GetComponent<tk2dSprite>().color.a <= 0f) {
							if (GameObject.Find ("flayer").GetComponent<tk2dSprite>().color.a <= 0.0f) {
								if (GameObject.Find ("b_egg").GetComponent<tk2dSprite>().color.a <= 0.0f) {
									if (GameObject.Find ("mixture").GetComponent<tk2dSprite>().color.a > 1) {
								
										GameObject.Find ("s_mixer").GetComponent<AudioSource> ().Stop ();

										// rollcall's ShakeRotation runs for 5 s. Stopping all
										// tweens on roller here ends the shake if the fades finish
										// first.
										iTween.Stop (GameObject.Find ("roller"));

										p_system.Play ();
										cmp.Play ();

										iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x", -8.0f, "time", 1f));
										// pbowl arrives after a 0.5 s delay, and its oncomplete
										// runs dragbowl, which attaches the drag component to
										// bowl.
										iTween.MoveTo (GameObject.Find ("pbowl"), iTween.Hash ("x", -3.85f, "y", -2.31f, "time", 1f, "oncomplete", "dragbowl", "OnCompleteTarget", gameObject,"delay", 0.5f));
										iTween.MoveTo (GameObject.Find ("indicator"), iTween.Hash ("x", -0.83f, "y", 0.00f, "time", 1f));

										GameManager.Instance.rol_fast_food = false;
                                    }
								}
							}
						}
					}
				}
			}

			//bowl work
			if (GameManager.Instance.bwl_fast_food == true) {
                // Bowl step: mixture fades out and cake fades in. mixture ended the roller step
                // just above 1, so both reach their limits after about 200 frames.
                GameObject.Find("mixture").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, GameObject.Find("mixture").GetComponent<tk2dSprite>().color.a - 0.005f);
                GameObject.Find("cake").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, GameObject.Find("cake").GetComponent<tk2dSprite>().color.a + 0.005f);
                if (GameObject.Find("cake").GetComponent<tk2dSprite>().color.a > 1)
                {
                    if (GameObject.Find("mixture").GetComponent<tk2dSprite>().color.a <= 0.0f)
                    {
                        GameObject.Find("bmixture").GetComponent<AudioSource>().Stop();
                        GameObject.Find("mixlayer").GetComponent<MeshRenderer>().enabled = false;
                        iTween.RotateTo(GameObject.Find("bowl"), iTween.Hash("z", 0.0f, "time", 1f, "delay", 0.2f));
                        // bowl leaves to the right (x 8) rather than to x -8 like the earlier
                        // items. Its oncomplete runs dragpbowl, making pbowl the next item.
                        iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x", 8.0f, "y", 1.91f, "time", 1f, "delay", 0.5f, "oncomplete", "dragpbowl", "OnCompleteTarget", gameObject));

                        p_system1.Play();
                        cmp.Play();

                        GameManager.Instance.bwl_fast_food = false;
                    }
                }



		}
	}

	/// <summary>
	/// Called by the sbowl tween from Start. After 0.5 s the spoon moves beside the bowl, and
	/// dragspoon is queued for the end of that 1 s move.
	/// </summary>
	IEnumerator movespoon(){
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("spoon"), iTween.Hash ("x", -3.47f, "y", -2.62f, "time", 1f, "oncomplete", "dragspoon", "OnCompleteTarget", gameObject));
		iTween.MoveTo (GameObject.Find ("indicator"),iTween.Hash ("x",-2.49f,"y",-1.88f,"time",1f,"delay",1f));
	}

	/// <summary>
	/// Unlike the later drag methods, this enables no collider, as Start leaves the spoon's
	/// collider alone.
	/// </summary>
	IEnumerator dragspoon(){
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("spoon").AddComponent (typeof(Drag2_fast_food));
	}

	/// <summary>
	/// Tilts the spoon to 20 degrees. 0.2 s into that 1 s turn, it starts the sound and particle
	/// stream and sets s_work_fast_food, handing the rest of the step to Update.
	/// </summary>
	IEnumerator spoonwork(){
		yield return new WaitForSeconds (0.3f);
		iTween.RotateTo (GameObject.Find ("spoon"), iTween.Hash ("z", 20.0f, "time", 1f));
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("s_sugar").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("fsplash").GetComponent<ParticleSystem> ().Play ();
		GameManager.Instance.s_work_fast_food = true;
	}

	//call spoon work
	public void spooncall(){
		// StartCoroutine with a string finds spoonwork by name at run time, so renaming that
		// method means changing this string too. The other call methods work the same way.
		StartCoroutine ("spoonwork");
	}

	//flour bag work
	IEnumerator moveflour(){
		// Runs when sbowl finishes leaving. The flour moves in, and dragflour is queued for the
		// end of its 1 s move.
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (GameObject.Find ("flour"), iTween.Hash ("x", -3.81f, "y", -1.52f, "time", 1f, "oncomplete", "dragflour", "OnCompleteTarget", gameObject));
		iTween.MoveTo (GameObject.Find ("indicator"),iTween.Hash ("x",-3.27f,"y",-0.17f,"time",1f,"delay",1f));
	}

	/// <summary>
	/// The component is added 0.1 s before the collider is switched back on, so the collider only
	/// becomes active once Drag2_fast_food is present. The other drag methods that enable a
	/// collider use the same order.
	/// </summary>
	IEnumerator dragflour(){
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("flour").AddComponent (typeof(Drag2_fast_food));
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("flour").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Tilts the bag to -50 degrees. 0.3 s later it starts the flour sound and splash and sets
	/// flor_fast_food for Update.
	/// </summary>
	IEnumerator flourwork(){
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (GameObject.Find ("flour"), iTween.Hash ("z", -50.0f, "time", 1f));
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("s_flour").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("splash").GetComponent<ParticleSystem> ().Play ();
		GameManager.Instance.flor_fast_food = true;

	}

	//call flour work
	public void flourcall(){
		StartCoroutine ("flourwork");
	}

	//milk work
	IEnumerator dragmilk(){
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("milk").AddComponent (typeof(Drag2_fast_food));
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("milk").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Unlike the other pour coroutines this one starts without a wait. The carton tilts after 0.2
	/// s and the stream appears after another 0.2 s.
	/// </summary>
	IEnumerator milkwork(){
		GameObject.Find ("s_lid").GetComponent<AudioSource> ().Play ();
		// The lid starts moving off-screen 0.2 s before the carton starts to tilt.
		iTween.MoveTo (GameObject.Find ("lid"), iTween.Hash ("x",-8.0f,"time",1f));

		yield return new WaitForSeconds (0.2f);
		
		iTween.RotateTo (GameObject.Find ("milk"), iTween.Hash ("z", -50.0f, "time", 1f));

		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("milksound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("s_milk").GetComponent<MeshRenderer> ().enabled = true;
		GameManager.Instance.mlk_fast_food = true;
	}

	//call milk work
	public void milkcall(){
		StartCoroutine ("milkwork");
	}

	//boil oil work
	IEnumerator dragoil(){
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("oil").AddComponent (typeof(Drag2_fast_food));
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("oil").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Same timing as the milk pour, without the lid: wait 0.2 s, tilt to -50, wait 0.2 s, then
	/// start the sound, show oilsplash and set b_oil_fast_food.
	/// </summary>
	IEnumerator oilwork(){
		yield return new WaitForSeconds (0.2f);
		
		iTween.RotateTo (GameObject.Find ("oil"), iTween.Hash ("z", -50.0f, "time", 1f));

		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("s_oil").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("oilsplash").GetComponent<MeshRenderer> ().enabled = true;
		GameManager.Instance.b_oil_fast_food = true;
	}

	//call boil oil work
	public void oilcall(){
		StartCoroutine ("oilwork");
	}

	//egg work
	IEnumerator dragegg(){
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("egg").AddComponent (typeof(Drag2_fast_food));
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("egg").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Runs the whole crack on fixed waits totalling 3.1 s (0.2+0.1+0.5+0.2+0.1+0.5+0.3+0.5+0.7).
	/// It sets no flag, and it ends by bringing in the machine.
	/// </summary>
	IEnumerator eggwork(){
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (GameObject.Find ("egg"), iTween.Hash ("x", -2.11, "y", -1.21f, "time", 1f));
		yield return new WaitForSeconds (0.1f);
		// The whole egg is swapped for brkegg 0.1 s into its move.
		GameObject.Find ("egg").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("brkegg").GetComponent<MeshRenderer> ().enabled = true;

		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("s_egg").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("brkegg"), iTween.Hash ("x", -1.37, "y", -0.16f, "time", 1f));
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("brkegg").GetComponent<MeshRenderer> ().enabled = false;
		// g_pale and g_pale1 appear together here and later leave together to x -8.
		GameObject.Find ("g_pale").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("g_pale1").GetComponent<MeshRenderer> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("y_egg").GetComponent<MeshRenderer> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("y_egg"), iTween.Hash ("x", -1.38, "y", -1.10f, "time", 1f));
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("y_egg").GetComponent<MeshRenderer> ().enabled = false;
		// b_egg replaces y_egg. The roller step later fades b_egg's alpha to 0.
		GameObject.Find ("b_egg").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("s_egg").GetComponent<AudioSource> ().Stop ();

		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("g_pale"), iTween.Hash ("x", -8.0f, "y", -1.09f, "time", 1f));
		iTween.MoveTo (GameObject.Find ("g_pale1"), iTween.Hash ("x", -8.0f, "y", -1.09f, "time", 1f));
		p_system1.Play ();
		cmp.Play ();
		
		
		yield return new WaitForSeconds (0.7f);

		// The machine takes the position the poured items used, and dragroller runs when it
		// arrives.
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x", -3.74f, "y", -1.61f, "time", 1f, "oncomplete", "dragroller", "OnCompleteTarget", gameObject));
		iTween.MoveTo (GameObject.Find ("indicator"), iTween.Hash ("x", -3.27f, "y", -0.17f, "time", 1f,"delay",0.2f));
	}

	//call egg work
	public void eggcall(){
		StartCoroutine ("eggwork");
	}

	//roller work
	IEnumerator dragroller(){
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("machine").AddComponent (typeof(Drag2_fast_food));
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("machine").GetComponent<BoxCollider> ().enabled = true;
	}

	//call roller work
	public void rollcall(){
		// Needs no coroutine: it starts the mixer sound, shakes roller for 5 s and sets
		// rol_fast_food at once, so the roller block runs from the next Update.
		GameObject.Find ("s_mixer").GetComponent<AudioSource> ().Play ();
		iTween.ShakeRotation (GameObject.Find ("roller"), iTween.Hash ("amount", new Vector3 (3.0f, 3.0f, 3.0f), "time", 5.0f));
		GameManager.Instance.rol_fast_food = true;
	}

	//bowl work
	IEnumerator dragbowl(){
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("bowl").AddComponent (typeof(Drag2_fast_food));
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("bowl").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// After 0.4 s the bowl tilts to 50 degrees, the opposite way from the -50 used for the carton
	/// pours. 0.5 s later the pouring sound and mixlayer start, and bwl_fast_food hands over to
	/// Update.
	/// </summary>
	IEnumerator bowlwork(){
		yield return new WaitForSeconds (0.4f);
		
		iTween.RotateTo (GameObject.Find ("bowl"), iTween.Hash ("z", 50.0f, "time", 1f));

		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("bmixture").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("mixlayer").GetComponent<MeshRenderer> ().enabled = true;
		GameManager.Instance.bwl_fast_food = true;
	}

	//call bowl work
	public void bowlcall(){
		StartCoroutine ("bowlwork");
	}

	//pan bowl
	IEnumerator dragpbowl(){
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("pbowl").AddComponent (typeof(Drag2_fast_food));
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("pbowl").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Timed sequence with no Update block. After 2 s the tin sound stops and the door opens; 1.5 s
	/// later pbowl moves and the indicator is shown. After 1 s the door returns and pbowl's
	/// collider goes off; after another 1 s the tray comes in and dragcake runs on arrival.
	/// </summary>
	IEnumerator cakework(){
		yield return new WaitForSeconds (2.0f);
		GameObject.Find ("tin").GetComponent<AudioSource> ().Stop ();
		iTween.MoveTo (GameObject.Find ("door"), iTween.Hash ("x", 2.78f, "y", 0.97f, "time", 1f));
		p_system1.Play ();
		cmp.Play ();
		yield return new WaitForSeconds (1.5f);
		iTween.MoveTo (GameObject.Find ("pbowl"), iTween.Hash ("x", -1.25f, "y", -2.02f, "time", 1f));
		iTween.MoveTo (GameObject.Find ("indicator"), iTween.Hash ("x", -1.37f, "y", -0.31, "time", 1f, "delay", 0.2f));
		GameObject.Find ("indicator").GetComponent<MeshRenderer> ().enabled = true;

		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo (GameObject.Find ("door"), iTween.Hash ("x", 2.73f, "y", -00.58f, "time", 1f));
		// Turns off the collider that dragpbowl enabled.
		GameObject.Find ("pbowl").GetComponent<BoxCollider> ().enabled = false;
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash ("x", -3.69f, "y", -2.18f, "time", 1f, "oncomplete", "dragcake", "OnCompleteTarget", gameObject));
	}

	public void cakecall(){
		StartCoroutine ("cakework");
	}

	/// <summary>
	/// Runs when the tray arrives but acts on bcake: it attaches the drag component and enables the
	/// collider Start turned off.
	/// </summary>
	IEnumerator dragcake(){
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("bcake").AddComponent (typeof(Drag2_fast_food));
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("bcake").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Plays c_next's sound and goes to LoadingScene with SceneNumber 32, the same as the load
	/// request handled in Update.
	/// </summary>
	public void nextbutton(){
		GameObject.Find ("c_next").GetComponent<AudioSource> ().Play ();
		LoadingScene.SceneNumber = 32;
		Application.LoadLevel ("LoadingScene");
	}
	   
}
