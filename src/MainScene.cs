/*
 * Runs the title menu. Start fixes the camera aspect, hides the banner, keeps the music object
 * alive across scene loads and starts endless tweens on the title and clouds. Update spins the
 * play button and turns left-button presses into onTouchBegan calls, which hit-test the press
 * against the three button sprites. Play schedules a scene change; the other two buttons open
 * external pages.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class MainScene : MonoBehaviour {
	/// <summary>
	/// True from the frame the left button goes down until the frame it is released, so
	/// onTouchMoved runs every frame in between.
	/// </summary>
	private bool isMouseDown;
	public GameObject playButton;
	public GameObject btnRateUs;
	public GameObject btnMoreFun;
	// Use this for initialization
	void Start () {
		// Forcing a 3:2 aspect keeps the fixed world coordinates used by the tweens and hit tests
		// lined up on any screen.
		Camera.main.aspect=1.5f;
		ElneRexAds.Hide_Banner ();
		// Keeps the music object, so the music is not rebuilt when this scene is left.
		DontDestroyOnLoad (GameObject.Find ("bgSound"));
		GameObject.Find ("title").transform.DOJump(new Vector3(0.45f, 1.03f, 0f), 0.5f, 1, 2f).SetLoops (-1);
		// The three clouds tween to the same x with longer durations and staggered delays, so they
		// never move in step.
		GameObject.Find ("cloud1").transform.DOMoveX (6.17f, 30).SetDelay (3f).SetLoops (-1);
		GameObject.Find ("cloud2").transform.DOMoveX (6.17f, 40).SetDelay (6f).SetLoops (-1);
		GameObject.Find ("cloud3").transform.DOMoveX (6.17f, 50).SetDelay (9f).SetLoops (-1);
	}

	// Update is called once per frame
	void Update () {
		// Subtracts 3 degrees every frame, so the spin speed depends on frame rate: at 60 fps it
		// is 180 degrees per second.
		GameObject.Find ("playButton").transform.rotation=Quaternion.Euler (GameObject.Find ("playButton").transform.rotation.eulerAngles.x,
			GameObject.Find ("playButton").transform.rotation.eulerAngles.y,GameObject.Find ("playButton").transform.rotation.eulerAngles.z - 3);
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
		// The converted point carries the camera's depth, so z is zeroed before the sprite bounds
		// test.
		Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		mousePos.z = 0f;
		if (playButton.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)) {
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Liberate_02 Butterfly").transform.position = mousePos;
			GameObject.Find ("Liberate_02 Butterfly").GetComponent<ParticleSystem> ().Play ();
			// The delay lets the click sound and butterfly burst play before the scene is
			// replaced.
			Invoke ("goToNextScene", 1.5f);
		}

		if (btnRateUs.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)) {
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Liberate_02 Butterfly").transform.position = mousePos;
			GameObject.Find ("Liberate_02 Butterfly").GetComponent<ParticleSystem> ().Play ();
			Invoke ("stopParticles", 0.5f);
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.pizzagame");
		}

		if (btnMoreFun.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos)) {
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Liberate_02 Butterfly").transform.position = mousePos;
			GameObject.Find ("Liberate_02 Butterfly").GetComponent<ParticleSystem> ().Play ();
			Invoke ("stopParticles", 0.5f);
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
		}
			return true;
	}

	private void goToNextScene(){
		print ("button play preesed");
		// A static field survives the scene load, so the value set here is still there after the
		// loading scene starts.
		LoadingScene.SceneNumber = 7;
		SceneManager.LoadScene ("LoadingScene");
	}

	private void stopParticles(){
		GameObject.Find ("Liberate_02 Butterfly").GetComponent<ParticleSystem> ().Stop ();
	}

	public void prvcy_btn(){
		Application.OpenURL ("https://studio.example/privacy_policy");
	}

	private void onTouchMoved(){
		print ("ontoch moved");
		Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		mousePos.z = 0f;
	}

	private void onTouchEnded(){
		
		Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		mousePos.z = 0f;



	}
}
