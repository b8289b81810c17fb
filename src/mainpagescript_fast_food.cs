/*
 * Main menu controller: Start clears the "load" preference flag, starts background music unless it
 * is already playing, and loops pulse animations on the title and play button. Update polls that
 * flag, so a value of 1 triggers the same move as the play button: store scene number 29, then
 * load the loading scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class mainpagescript_fast_food : MonoBehaviour {

	void Start () {
		PlayerPrefs.SetInt ("load",0);
		// Checking first keeps a track that is already playing from restarting.
		if (!GameObject.Find ("bg_sound").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find ("bg_sound").GetComponent<AudioSource> ().Play ();
		}

		iTween.ShakeRotation (GameObject.Find ("title"), iTween.Hash ("amount", new Vector3 (2f, 2f, 1f), "time", 1f, "easetype", "linear", "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("title"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "easetype", "linear", "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("Play"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "easetype", "linear", "looptype", iTween.LoopType.pingPong));
	}

	void Update () {
		if (PlayerPrefs.GetInt ("load") == 1) {
			// Clearing the flag first makes the transition fire once rather than every frame.
			PlayerPrefs.SetInt ("load", 0);
			LoadingScene.SceneNumber=29;
			Application.LoadLevel ("LoadingScene");
		}
	}

	public void rateus(){
		Application.OpenURL ("http://itunes.com/apps/exampledeveloper/fastfoodcakemaker");

	}

	public void moregames(){
		Application.OpenURL ("http://itunes.com/apps/exampledeveloper");

	}

	public void playbutton(){
		// Depends on the child at index 1 in this object's hierarchy.
		gameObject.transform.GetChild (1).gameObject.SetActive (true);
		GameObject.Find ("c_next").GetComponent<AudioSource> ().Play ();
		LoadingScene.SceneNumber=29;
		Application.LoadLevel ("LoadingScene");
		ElneRexAds.Show_Interstatial ();
	}
}
