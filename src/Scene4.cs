/*
 * Drives a four-step decorating screen in the order ketchup, leaves, candies, toys, then a next
 * button. A step button responds only while its Animator is enabled. Pressing it shows that step's
 * option grid, hides the previous grid and ticks the previous step. Choosing an option shows the
 * matching item and enables the next step's Animator, so the steps unlock in order. The pizza and
 * items kept in Scene1 and Scene2 statics are placed here and destroyed before the next scene
 * loads.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class Scene4 : MonoBehaviour {

	/// <summary>
	/// True from the frame the left button goes down until the frame it goes up; Update calls
	/// onTouchMoved on every frame while it is set.
	/// </summary>
	private bool isMouseDown=false;
	private GameObject selectedItem;
	private Vector3 savedPosition;

	public GameObject btnKetchup;
	public GameObject btnLeaves;
	public GameObject btnCandy;
	public GameObject btnToys;
	public GameObject ketchupGrid;
	public GameObject LeavesGrid;
	public GameObject candyGrid;
	public GameObject toyGrid;
	public GameObject btnCircle;
	/// <summary>
	/// These flags are set once and never cleared, so the option checks of earlier steps keep
	/// running; the activeSelf test on each grid is what limits clicks to the grid now shown.
	/// </summary>
	public bool ketchupSelected;
	public bool leavesSelected;
	public bool candiesSelected;
	public bool toysSelected;
	public bool isCircleBtnSelected;
	public GameObject btnNext;

	/// <summary>
	/// Each options list pairs by index with the item list above it: option i shows item i, so each
	/// item list needs at least as many entries as its options list.
	/// </summary>
	public List<GameObject> listOfKetchup = new List<GameObject> ();
	public List<GameObject> listOfKetchupOpetions = new List<GameObject> ();
	public List<GameObject> listOfLeaves = new List<GameObject> ();
	public List<GameObject> listOfLeaveOpetions = new List<GameObject> ();
	public List<GameObject> listOfCandies = new List<GameObject> ();
	public List<GameObject> listOfCandyOpetions = new List<GameObject> ();
	public List<GameObject> listOfToys = new List<GameObject> ();
	public List<GameObject> listOfToyOpetions = new List<GameObject> ();

	void Start () {
		// Forces a 3:2 aspect ratio whatever the screen shape.
		Camera.main.aspect = 1.5f;
		ElneRexAds.ShowBanner (ElneRexAds.BannerPosition.TopRight);
		// Scene1.piza and Scene2.retainItems are static objects kept from earlier scenes; they are
		// moved here to fit this layout.
		Scene1.piza.transform.position = new Vector3 (-0.069f,-1.178f,0);
		Scene2.retainItems.transform.position = new Vector3 (-0.601f,-0.949f,0);
	}

	void Update () {

		if (Input.GetMouseButtonDown (0)) {
			isMouseDown = true;

			onTouchBegan ();
		}

		if (isMouseDown) {
			
			onTouchMoved();
		}

		if (Input.GetMouseButtonUp (0)) {
			//trigger when mouse button is not down
			isMouseDown = false;
			onTouchEnded();
		}
	}

	bool onTouchBegan(){
		Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		// The camera's depth is replaced by 0 before the bounds tests below.
		mousePos.z = 0;

		// An enabled Animator marks a step as unlocked; turning it off on click stops the
		// animation and keeps the button from firing again.
		if (btnKetchup.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)&&btnKetchup.GetComponent<Animator>().enabled==true) {
			ketchupSelected = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			btnKetchup.GetComponent<Animator> ().enabled = false;
			ketchupGrid.SetActive (true);
		}
		if (ketchupSelected) {
			for (int i = 0; i < listOfKetchupOpetions.Count; i++) {
				GameObject ketchups = listOfKetchupOpetions [i];
				if (ketchups.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)&&ketchupGrid.activeSelf) {
					GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
					// Each pass hides item j and shows item i, so only item i stays active at the
					// end; the other calls in the loop run once per item, for example three times
					// when there are three items.
					for (int j = 0; j < listOfKetchup.Count; j++) {
						listOfKetchup [j].SetActive (false);
						listOfKetchup [i].SetActive (true);
						btnLeaves.GetComponent<Animator> ().enabled = true;
						GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
						GameObject.Find ("sparkleSound").GetComponent<AudioSource>  ().Play     ();
					}
				}
			}
		}
		if (btnLeaves.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)&&btnLeaves.GetComponent<Animator>().enabled==true) {
			leavesSelected = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			btnLeaves.GetComponent<Animator> ().enabled = false;
			// The ketchup tick is shown when the leaves step opens, not at the moment a ketchup is
			// chosen.
			GameObject.Find ("ketchupTick").GetComponent<SpriteRenderer> ().enabled = true;
			LeavesGrid.SetActive (true);
			ketchupGrid.SetActive (false);
		}
		if (leavesSelected) {
			for (int i = 0; i < listOfLeaveOpetions.Count; i++) {
				GameObject leaves = listOfLeaveOpetions [i];
				if (leaves.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)&&LeavesGrid.activeSelf) {
					GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
					for (int j = 0; j < listOfLeaves.Count; j++) {
						listOfLeaves [j].SetActive (false);
						listOfLeaves [i].SetActive (true);
						btnCandy.GetComponent<Animator> ().enabled = true;
						GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
						GameObject.Find ("sparkleSound").GetComponent<AudioSource>  ().Play     ();
					}
				}
			}
		}
		if (btnCandy.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)&&btnCandy.GetComponent<Animator>().enabled==true) {
			candiesSelected = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			btnCandy.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("leavesTick").GetComponent<SpriteRenderer> ().enabled = true;
			LeavesGrid.SetActive (false);
			candyGrid.SetActive (true);
			// The candy step also reveals the circle button, whose click test near the end of this
			// method passes only while this renderer is enabled.
			btnCircle.GetComponent<SpriteRenderer> ().enabled = true;

			iTween.RotateBy(btnCircle, iTween.Hash("z", -360f, "speed",150f,"easetype", iTween.EaseType.linear));
		}
		if (candiesSelected) {
			for (int i = 0; i < listOfCandyOpetions.Count; i++) {
				GameObject candies = listOfCandyOpetions [i];
				if (candies.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)&&candyGrid.activeSelf) {
					GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
					for (int j = 0; j < listOfCandies.Count; j++) {
						listOfCandies [j].SetActive (false);
						listOfCandies [i].SetActive (true);
						btnToys.GetComponent<Animator> ().enabled = true;
						GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
						GameObject.Find ("sparkleSound").GetComponent<AudioSource>  ().Play     ();
					}
				}
			}
		}
		if (btnToys.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)&&btnToys.GetComponent<Animator>().enabled==true) {
			toysSelected = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			btnToys.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("candiesTick").GetComponent<SpriteRenderer> ().enabled = true;
			candyGrid.SetActive (false);
			toyGrid.SetActive (true);
		}
		if (toysSelected) {
			for (int i = 0; i < listOfToyOpetions.Count; i++) {
				GameObject toys = listOfToyOpetions [i];
				if (toys.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)&&toyGrid.activeSelf) {
					GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
					for (int j = 0; j < listOfToys.Count; j++) {
						listOfToys [j].SetActive (false);
						listOfToys [i].SetActive (true);
						// The next button appears once a toy is chosen; its enabled renderer is
						// what lets the click test below pass.
						btnNext.GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
						GameObject.Find ("sparkleSound").GetComponent<AudioSource>  ().Play     ();
						GameObject.Find ("toysTick").GetComponent<SpriteRenderer> ().enabled = true;
					}
				}
			}
		}
		// While the circle is held it spins at 100 instead of 150; onTouchEnded restores the
		// faster spin of the button itself.
		if (btnCircle.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)&&btnCircle.GetComponent<SpriteRenderer>().enabled==true) {
			isCircleBtnSelected = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			// The spin on the button is stopped, and a separate object found by the name circle is
			// spun instead.
			iTween.Stop (btnCircle);
			iTween.RotateBy(GameObject.Find ("circle"), iTween.Hash("z", -360f, "speed",100f,"easetype", iTween.EaseType.linear));
		}
		if (btnNext.GetComponent<SpriteRenderer>().bounds.Contains (mousePos)&&btnNext.GetComponent<SpriteRenderer>().enabled==true) {
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("power_05").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("sparkleSound").GetComponent<AudioSource>  ().Play     ();
			// The delay lets the particles and sound play before the scene changes; each click
			// while the button is visible schedules another call.
			Invoke ("goToNextScene", 1.5f);

		}
		return true;
	}
	/// <summary>
	/// Destroys the objects carried from Scene1 and Scene2, stops the effect started by the next
	/// button, and sets SceneNumber to 5 before LoadingScene is loaded.
	/// </summary>
	void goToNextScene(){
		Destroy (Scene1.piza);
		Destroy (Scene2.retainItems);
		GameObject.Find ("power_05").GetComponent<ParticleSystem> ().Stop ();
		LoadingScene.SceneNumber = 5;
		SceneManager.LoadScene ("LoadingScene");
	}
	void onTouchMoved(){
		Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		mousePos.z = 0;
	}
	void onTouchEnded(){
		Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		mousePos.z = 0;
		// Only a release that follows a press on the circle does anything: the circle object's
		// spin stops and the button's own spin resumes at the faster speed.
		if (isCircleBtnSelected) {
			isCircleBtnSelected = false;
			iTween.Stop (GameObject.Find ("circle"));
			iTween.RotateBy(btnCircle, iTween.Hash("z", -360f, "speed",150f,"easetype", iTween.EaseType.linear));
		}
	}
}
