/*
 * Sets up the driving scene from values chosen elsewhere. car_select.count 1 to 4 activates one of
 * four cars, and food_select.Scene_vlue 1 to 5 activates one of five shop points. The two
 * PlayerPrefs character numbers activate, place and turn two characters. LoadScene later maps the
 * same Scene_vlue to a loading-scene number.
 */
using UnityEngine;
using System.Collections;

public class active_longbg : MonoBehaviour {

	public GameObject[] shop_point;

	public GameObject[] cars;

	public GameObject[] _Characters;


	// Use this for initialization
	void Start () {

		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera> ().CurrentResolutionOverride.autoScaleMode =tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;

		ElneRexAds.ShowBanner (ElneRexAds.BannerPosition.TopLeft);







		// A count outside 1 to 4 leaves every car inactive; a Scene_vlue outside 1 to 5 below
		// likewise activates no shop point.
		if (car_select.count == 1) {
			cars [0].SetActive (true);
		} 
		else if (car_select.count == 2) {
			cars [1].SetActive (true);
		}
		else if (car_select.count == 3){
			cars [2].SetActive (true);
		} else if (car_select.count == 4) {
			cars [3].SetActive (true);
		}

		if (food_select.Scene_vlue == 1) {
			shop_point [0].SetActive (true);
		}
		else if (food_select.Scene_vlue == 2) {
			shop_point [1].SetActive (true);
		}
		else if (food_select.Scene_vlue == 3) {
			shop_point [2].SetActive (true);
		}else if (food_select.Scene_vlue == 4) {
			shop_point [3].SetActive (true);
		}
		else if (food_select.Scene_vlue == 5){
			shop_point [4].SetActive (true);
		} 


		// Stored character numbers are 1-based, so both keys must hold values from 1 to the array
		// length; a missing key gives GetInt's default 0, which indexes -1 and throws.
		_Characters[PlayerPrefs.GetInt("character1")-1].SetActive(true);
		_Characters[PlayerPrefs.GetInt("character2")-1].SetActive(true);

		_Characters[PlayerPrefs.GetInt("character1")-1].transform.localPosition =  new Vector3(0.16f,0.25f,-0.01667169f);
		iTween.RotateTo(_Characters[PlayerPrefs.GetInt("character1")-1],iTween.Hash("y",180f,"islocal",true,"easetype",iTween.EaseType.linear,"time",0.1f));  

		// If both keys hold the same number, one character is placed twice and ends at this second
		// position and rotation.
		_Characters[PlayerPrefs.GetInt("character2")-1].transform.localPosition =  new Vector3(1.22f,-0.06f,-0.01667169f);
		iTween.RotateTo(_Characters[PlayerPrefs.GetInt("character2")-1],iTween.Hash("y",0f,"islocal",true,"easetype",iTween.EaseType.linear,"time",0.1f));  


	}


	void next_wait()
	{
		GameObject.Find ("Hit_03").gameObject.transform.position = GameObject.Find ("next").transform.position;
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();

		StartCoroutine (LoadScene (1f));
	}


	IEnumerator LoadScene(float waitTime) 
	{ 
		yield return new WaitForSeconds (waitTime);


		// Mapping: 1 gives 16, 2 gives 12, 3 gives 15, 4 gives 14 and 5 gives 13; any other value
		// waits and then loads nothing.
		if (food_select.Scene_vlue == 1) {
			LoadingScene.SceneNumber = 16;
			Application.LoadLevel ("LoadingScene");
		}
		else if (food_select.Scene_vlue == 2) {
			LoadingScene.SceneNumber = 12;
			Application.LoadLevel ("LoadingScene");
		}
		else if  (food_select.Scene_vlue == 3) {
			LoadingScene.SceneNumber = 15;
			Application.LoadLevel ("LoadingScene");
		}
		else if  (food_select.Scene_vlue == 4) {
			LoadingScene.SceneNumber = 14;
			Application.LoadLevel ("LoadingScene");
		}
		else if  (food_select.Scene_vlue == 5) {
			LoadingScene.SceneNumber = 13;
			Application.LoadLevel ("LoadingScene");
		}



	}




}
