/*
 * Plays the delivery drive: the house pulses while the truck tweens to it over 3 s, then nextscene
 * swaps the sounds and, after 0.2 s, goes through LoadingScene with SceneNumber 27. Update leaves
 * the same way if the shared "load" key reads 1, after Start has cleared it, and backbutton
 * returns with 25.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class truckscript_pizza_dellivery : MonoBehaviour
{
	
	
	void Start ()
	{
		
		PlayerPrefs.SetInt("load", 0);
		iTween.ScaleTo(GameObject.Find("house"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
		GameObject.Find("s_bus").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", 1.82f, "y", -1.11f, "time", 3f, "oncomplete", "nextscene", "OnCompleteTarget", this.gameObject));
		}
	
	// Update is called once per frame
	void Update ()
	{
		if(PlayerPrefs.GetInt("load") == 1)
		{
			PlayerPrefs.SetInt("load",0); 
			LoadingScene.SceneNumber = 27;
			Application.LoadLevel("LoadingScene");
		}
	}
	/// <summary>
	/// iTween calls this on this object when the truck arrives.
	/// </summary>
	IEnumerator nextscene()
	{
		GameObject.Find("s_bus").GetComponent<AudioSource>().Stop();
		GameObject.Find("s_load").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.2f);
		LoadingScene.SceneNumber = 27;
		Application.LoadLevel ("LoadingScene");
	}
	public void backbutton()
	{
		GameObject.Find("s_load").GetComponent<AudioSource>().Play();
		LoadingScene.SceneNumber = 25;
		Application.LoadLevel("LoadingScene");
		Destroy (GameObject.Find ("tray"));
	}
}
