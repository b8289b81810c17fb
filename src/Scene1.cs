/*
 * Runs a step-by-step pizza-making screen in which each step unlocks the next. A button reacts
 * only while its Animator is enabled, and pressing it disables that Animator, so the Animator's
 * enabled flag marks the step that is available. The order is: choose a shape, turn the fire on
 * and then off, then add ketchup, mustard, meat and vegetables. Tween completion callbacks chain
 * the sauce animations. onTouchEnded waits until every vegetable is active, then shows the next
 * button, which keeps the chosen pizza across the scene load.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Scene1 : MonoBehaviour {

	/// <summary>
	/// Stays true until the 5-second knob rotation finishes, so the turn-off branch cannot run in
	/// the same press as the turn-on or while the fire is heating.
	/// </summary>
	public bool isFireOff=true;
	/// <summary>
	/// The shape, ketchup and mustard lists are parallel to listOfPizaOpetions: option i picks
	/// entry i of each, so each list needs at least as many entries as there are options.
	/// </summary>
	public List <GameObject> listOfPiza=new List<GameObject>();
	public List <GameObject> listOfPizaOpetions=new List<GameObject>();
	public List <GameObject> listOfKetchup=new List<GameObject>();
	public List <GameObject> listOfMustered=new List<GameObject>();
	public List <GameObject> listOfMeatOpetions=new List<GameObject>();
	public List <GameObject> listOfMeat=new List<GameObject>();
	public List <GameObject> listOfVegeOpetions=new List<GameObject>();
	public List <GameObject> listOfVegetables=new List<GameObject>();
	public List <GameObject> listOfTicks=new List<GameObject>();
	public GameObject btnPiza,btnKetchup,btnMustered,btnMeat,btnVegetable,pizaGrid,meatGrid,vegetableGrid,btnFire,btnNext;
	/// <summary>
	/// Static, so the chosen index outlives this scene.
	/// </summary>
	public static int pizaShapeSelection;
	public bool pizaSelected,ketchupSelected,musteredSelected,meatSelected,vegetablesSelected;
	/// <summary>
	/// Set once the fire starts and never cleared here; onTouchEnded reads it.
	/// </summary>
	public bool isFireOn;
	/// <summary>
	/// Toppings are parented to this object and it is kept through the scene load, so later code
	/// can still reach it through this static field.
	/// </summary>
	public static GameObject piza=null;
	public int count;
	private bool isMouseDown;
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopRight);
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			isMouseDown = true;
			onTouchBegan ();
		}

		if (isMouseDown) {
			onTouchMoved ();
		}

		if (Input.GetMouseButtonUp (0)) {
			isMouseDown = false;
			onTouchEnded ();
		}
	}

	private bool onTouchBegan(){
		Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		mousePos.z = 0f;

		// The Animator check makes the press count only once: it is disabled straight away.
		if ((btnPiza.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)) && btnPiza.GetComponent<Animator> ().enabled) {
			pizaSelected = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();

			btnPiza.GetComponent<Animator> ().enabled = false;

			pizaGrid.SetActive (true);
		}

		// pizaSelected stays true, so every later press tests the shape options again; the
		// activeSelf check keeps them inert once the grid is hidden.
		if (pizaSelected) {
			for (int i = 0; i < listOfPizaOpetions.Count; i++) {
				GameObject temp = listOfPizaOpetions [i];
				if (temp.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos) && pizaGrid.activeSelf) {
					
					GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
					for (int j = 0; j < listOfPiza.Count; j++) {
						listOfPiza [j].GetComponent<SpriteRenderer> ().enabled = false;
					}
					// Only the chosen shape stays visible; the ketchup and mustard entries with
					// the same index are shown and parented to it so they move with the pizza.
					listOfPiza [i].GetComponent<SpriteRenderer> ().enabled = true;


					piza = listOfPiza [i];
					pizaShapeSelection = i;

					// The btn1 animation, the pointing hand and the voice prompt cue the next
					// press.
					GameObject.Find ("btn1").GetComponent<Animator> ().enabled = true;
					GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled = true;
					GameObject.Find ("click on the button").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
					for (int j = 0; j < listOfKetchup.Count; j++) {
						listOfKetchup [j].GetComponent<SpriteRenderer> ().enabled = false;
					}
					listOfKetchup [i].GetComponent<SpriteRenderer> ().enabled = true;
					listOfKetchup [i].transform.parent = piza.transform;


					for (int j = 0; j < listOfMustered.Count; j++) {
						listOfMustered [j].GetComponent<SpriteRenderer> ().enabled = false;
					}
					listOfMustered [i].GetComponent<SpriteRenderer> ().enabled = true;
					listOfMustered [i].transform.parent = piza.transform;
				}
			}
		}

		if ((btnKetchup.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)) && btnKetchup.GetComponent<Animator> ().enabled) {
			ketchupSelected = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();

			pizaGrid.SetActive (false);
		
			GameObject.Find ("ketchupTick").GetComponent<SpriteRenderer> ().enabled = true;
			btnKetchup.GetComponent<Animator> ().enabled = false;
		
			// Sequence: the wire moves in over 3 s, the lid hides, the layer grows, and each
			// ketchup entry scales to 1 over 3 s. Then the layer shrinks, the lid returns, the
			// wire leaves and the mustard button is enabled. Each entry's scale tween starts its
			// own copy of the closing chain, so with three entries that chain runs three times.
			GameObject.Find ("wire").transform.DOMoveX (-2.89f, 3f).OnComplete (() => {
				GameObject.Find ("lid").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("ketchup-squish").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("ketchup-layer").transform.DOScaleY (1.1f,1f).SetDelay(.5f).OnComplete (() => {


					for (int j = 0; j < listOfKetchup.Count; j++) {
						GameObject tempKechup = listOfKetchup [j];
						tempKechup.transform.DOScale (1f, 3f).OnComplete (() => {
							GameObject.Find ("ketchup-layer").transform.DOScaleY (0f, .3f).OnComplete (() => {
								GameObject.Find ("lid").GetComponent<SpriteRenderer> ().enabled = true;
								GameObject.Find ("wire").transform.DOMoveX (-8.84f, 2f).SetDelay (.5f).OnComplete (() => {
									btnMustered.GetComponent<Animator> ().enabled = true;
									GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
									GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
								});
							});
						});
					}
				});
			});
		}


		if ((btnMustered.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)) && btnMustered.GetComponent<Animator> ().enabled) {
			musteredSelected = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			btnMustered.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("musteredTick").GetComponent<SpriteRenderer> ().enabled = true;
			// Repeats the ketchup sequence on wire2, lid2 and muster-layer, and ends by enabling
			// the meat button.
			GameObject.Find ("wire2").transform.DOMoveX (-2.89f, 3f).OnComplete (() => {
				GameObject.Find ("lid2").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("chese soound").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("muster-layer").transform.DOScaleY (1.1f,1f).SetDelay(.5f).OnComplete (() => {



					for (int j = 0; j < listOfMustered.Count; j++) {
						listOfMustered [j].transform.DOScale (1f, 3f).OnComplete (() => {

							GameObject.Find ("muster-layer").transform.DOScaleY (0f, .3f).OnComplete (() => {
								GameObject.Find ("lid2").GetComponent<SpriteRenderer> ().enabled = true;
								GameObject.Find ("wire2").transform.DOMoveX (-8.84f, 2f).SetDelay (.5f).OnComplete (() => {
									btnMeat.GetComponent<Animator> ().enabled = true;
									GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
									GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
								});
							});
						});
					}
				});
			});
		}


		if ((btnMeat.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)) && btnMeat.GetComponent<Animator> ().enabled) {
			meatSelected = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			btnMeat.GetComponent<Animator> ().enabled = false;
			meatGrid.SetActive (true);
		}


		// After the inner loop, only listOfMeat[i] is active and parented to piza; the other
		// entries are hidden and detached. piza is non-null here because the meat step can only be
		// reached after a shape is chosen.
		if (meatSelected) {
			for (int i = 0; i < listOfMeatOpetions.Count; i++) {
				GameObject temp = listOfMeatOpetions [i];
				if (temp.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos) && meatGrid.activeSelf) {
					GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
					for (int j = 0; j < listOfMeat.Count; j++) {
						listOfMeat [j].SetActive (false);
						listOfMeat [j].transform.parent = null;

						listOfMeat [i].SetActive (true);
						listOfMeat [i].transform.parent = piza.transform;
						btnVegetable.GetComponent<Animator> ().enabled = true;

						GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
						GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
					}

				}
			}
		}

		if ((btnVegetable.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)) && btnVegetable.GetComponent<Animator> ().enabled) {
			vegetablesSelected = true;
			GameObject.Find ("meatTick").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			btnVegetable.GetComponent<Animator> ().enabled = false;
			meatGrid.SetActive (false);
			vegetableGrid.SetActive (true);
		
		}

		// Vegetable picks add up: option i activates listOfVegetables[i] and its tick and parents
		// it to piza, leaving earlier picks in place. listOfTicks must line up with the vegetable
		// list by index.
		if (vegetablesSelected) {
			for (int i = 0; i < listOfVegeOpetions.Count; i++) {
				GameObject temp = listOfVegeOpetions [i];
				if (temp.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos) && vegetableGrid.activeSelf) {
					GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
					for (int j = 0; j < listOfVegetables.Count; j++) {
						listOfVegetables [i].transform.parent = piza.transform;
						listOfVegetables [i].SetActive (true);
						listOfTicks [i].GetComponent<SpriteRenderer> ().enabled = true;
						GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
						GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
					}

				}
			}
		}



		// Turns the fire on. The knob rotates to -37 degrees over 5 s. When the rotation
		// completes, isFireOff becomes false and the Animator is re-enabled, so the next press on
		// the knob turns the fire off. Every shape sprite is tinted over 4 s, not only the chosen
		// one.
		if ((btnFire.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)) && btnFire.GetComponent<Animator> ().enabled && isFireOff) {
			isFireOn = true;
		
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			btnFire.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("pizaTick").GetComponent<SpriteRenderer> ().enabled = true;
			pizaGrid.SetActive (false);
			btnFire.transform.DORotate (new Vector3 (0, 0, -37), 5, RotateMode.Fast).OnComplete (() => {
				isFireOff = false;
				btnFire.GetComponent<Animator> ().enabled = true;
				GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
			});

			for (int j = 0; j < listOfPiza.Count; j++) {
				GameObject tempPizza = listOfPiza [j];
				tempPizza.GetComponent<SpriteRenderer> ().DOColor (new Color32 (210, 176, 176, 255), 4f);
			}
			GameObject.Find ("fire").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("fire2").GetComponent<SpriteRenderer> ().enabled = true;
		}

		// Turns the fire off: this only runs after the heating rotation has completed. It snaps
		// the knob back and enables the ketchup step.
		if ((btnFire.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)) && !isFireOff) {
			isFireOff = true;
			GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled = false;

			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			btnFire.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("fire").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("fire2").GetComponent<SpriteRenderer> ().enabled = false;
			btnFire.transform.DORotate (new Vector3 (0, 0, 0), 0.3f, RotateMode.Fast);
			btnKetchup.GetComponent<Animator> ().enabled = true;
		}


		// Next reacts only while its sprite is visible, and onTouchEnded is what turns it on.
		if (btnNext.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos) && btnNext.GetComponent<SpriteRenderer> ().enabled) {
			// Keeps the chosen pizza, with the toppings parented to it, through the scene load.
			DontDestroyOnLoad (piza);
			DontDestroyOnLoad (piza);
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("power_05").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
			Invoke ("goToNextScene", 1.5f);
		}
	
		return true;
	}

	private void goToNextScene(){
		// The power burst is stopped just before the scene is replaced.
		GameObject.Find ("power_05").GetComponent<ParticleSystem> ().Stop ();
		LoadingScene.SceneNumber = 2;
		SceneManager.LoadScene ("LoadingScene");
	}

	private void onTouchMoved(){
		Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		mousePos.z = 0f;
	}

	private void onTouchEnded(){
		Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		mousePos.z = 0f;

		// Runs on every release: it counts the active vegetables and finishes the step when the
		// count equals the list size, for example 4 of 4. With an empty vegetable list, 0 equals
		// 0, so the step finishes on the first release.
		int tick=0;
		for(int i=0;i<listOfVegetables.Count;i++){
			if (listOfVegetables [i].activeSelf) {
				tick++;
			}
		}
		if (tick == listOfVegetables.Count) {
			Debug.Log ("Done..................");
			// If the fire was never started, btn1 is prompted again.
			if (!isFireOn) {
				GameObject.Find ("btn1").GetComponent<Animator> ().enabled = true;

			}
			btnNext.GetComponent<SpriteRenderer> ().enabled = true;
			vegetableGrid.SetActive (false);
			// The per-item ticks are cleared and replaced by the single vegetable-step tick.
			for(int i=0;i<listOfTicks.Count;i++){
				listOfTicks [i].GetComponent<SpriteRenderer> ().enabled = false;
			}
			GameObject.Find ("vegetableTick").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}
}
