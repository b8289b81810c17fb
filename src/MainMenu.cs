/*
 * Runs the main menu. On start it stretches the tk2d camera to fit, shows a top-right banner and
 * starts two staggered coroutines: one sets the more-games and rate buttons bouncing, the other
 * turns on four glow animators. The play handler plays particle bursts and, after one second, sets
 * LoadingScene.SceneNumber to 8 and loads "LoadingScene". The more-games and rate handlers play a
 * burst at their button and open a fixed URL.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	public GameObject rate_us;

	public GameObject more_game;

	public ParticleSystem hit1;
	public ParticleSystem hit2;

	public GameObject palybtn;

	public GameObject[] glow;
	// Use this for initialization
	void Start () {

		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera> ().CurrentResolutionOverride.autoScaleMode =tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;

		ElneRexAds.ShowBanner (ElneRexAds.BannerPosition.TopRight);
		StartCoroutine (wait_btn(0.1f));
		StartCoroutine (Glow_Wait(0.1f));
	}

	IEnumerator wait_btn(float WaitTime) 
	{ 
		yield return new WaitForSeconds (WaitTime);

		// With pingPong looping, each button keeps bouncing between its start position and y -2.28
		// for as long as the menu is shown; the rate button starts half a second after the
		// more-games button.
		iTween.MoveTo(more_game,iTween.Hash("y",-2.28f,"islocal",true,"easetype",iTween.EaseType.easeInOutBounce,"looptype",iTween.LoopType.pingPong,"time",1f));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo(rate_us,iTween.Hash("y",-2.28f,"islocal",true,"easetype",iTween.EaseType.easeInOutBounce,"looptype",iTween.LoopType.pingPong,"time",1f));
	}
	
	/// <summary>
	/// glow needs at least four entries, each with an Animator. With WaitTime 0.1 they switch on at
	/// 0.1, 0.6, 1.1 and 1.6 seconds.
	/// </summary>
	IEnumerator Glow_Wait(float WaitTime) 
	{ 
		yield return new WaitForSeconds (WaitTime);
		glow [0].GetComponent<Animator> ().enabled = true;

		yield return new WaitForSeconds (0.5f);
		glow [1].GetComponent<Animator> ().enabled = true;

		yield return new WaitForSeconds (0.5f);
		glow [2].GetComponent<Animator> ().enabled = true;

		yield return new WaitForSeconds (0.5f);
		glow [3].GetComponent<Animator> ().enabled = true;
	}



	public void playbtn()
	{

		hit1.gameObject.transform.position = palybtn.transform.position;
		hit1.Play ();
		hit2.Play ();
		StartCoroutine (LoadScene (1f));

	
	}

	IEnumerator LoadScene(float waitTime) 
	{ 
		yield return new WaitForSeconds (waitTime);
		// SceneNumber is a static value, so it is still set after the level load; it is assigned
		// just before LoadLevel is called.
		LoadingScene.SceneNumber = 8;
		Application.LoadLevel("LoadingScene");
	}





	public void More_Game()
	{

		hit1.gameObject.transform.position = more_game.transform.position;
		hit1.Play ();

		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio"); 
	}

	public void Rate_Us()
	{
		hit1.gameObject.transform.position = rate_us.transform.position;
		hit1.Play ();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.calneren.streetfood.maker.chef.kitchencooking");
	}



	void privacybtnfun()
	{
		Application.OpenURL("https://sites.google.com/view/samplestudio/privacy_policy");

	}



}
