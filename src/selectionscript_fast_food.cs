/*
 * Lets the player choose between pizza and cake: both icons wobble and pulse in endless ping-pong
 * tweens, and each button loads the loading scene with its own SceneNumber, 30 for pizza, 31 for
 * cake and 7 for home.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class selectionscript_fast_food : MonoBehaviour
{
	void Start()
	{
		// Each tween takes one second per pass and reverses forever, so the icons keep moving
		// until the scene changes.
		iTween.ShakeRotation(GameObject.Find("pizza"),iTween.Hash("amount",new Vector3(1.5f,1.5f,1f),"time",1f,"easetype","linear","looptype",iTween.LoopType.pingPong));
        iTween.ScaleTo(GameObject.Find("pizza"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"time",1f,"easetype","linear","looptype",iTween.LoopType.pingPong));
        iTween.ShakeRotation(GameObject.Find("cake"),iTween.Hash("amount",new Vector3(1.5f,1.5f,1f),"time",1f,"easetype","linear","looptype",iTween.LoopType.pingPong));
        iTween.ScaleTo(GameObject.Find("cake"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"time",1f,"easetype","linear","looptype",iTween.LoopType.pingPong));
	}
	void Update()
	{
		
	}
	public void pbutton()
	{
		GameObject.Find("c_next").GetComponent<AudioSource>().Play();
		LoadingScene.SceneNumber=30;
		Application.LoadLevel("LoadingScene");
	}
	public void cbutton()
	{
		GameObject.Find("c_next").GetComponent<AudioSource>().Play();
		LoadingScene.SceneNumber=31;
		Application.LoadLevel("LoadingScene");
	}
	/// <summary>
	/// Unlike the two food buttons, the home button plays no click sound.
	/// </summary>
	public void home_sellction()
	{
		LoadingScene.SceneNumber=7;
		Application.LoadLevel("LoadingScene");
	}
}
