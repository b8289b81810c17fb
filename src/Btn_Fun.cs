/*
 * Handles the end-of-round buttons: each waits one second, then loads "LoadingScene" after setting
 * LoadingScene.SceneNumber, 8 via load_scen and 19 via load_scen1. Selection_btn and Home_btn
 * first run Prefer and show a video ad. Update keeps the fail and final panels from showing at
 * once.
 */
using UnityEngine;
using System.Collections;

public class Btn_Fun : MonoBehaviour {
	
	public GameObject deal_final, deal_fail;
	
	// Use this for initialization
	void Start () 
	{
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode=tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;	
	}
	
	void Update()
	{
		// If both panels are active, deal_fail wins and deal_final is hidden.
		if(deal_fail.activeInHierarchy)
		{
			deal_final.SetActive(false);
		}
		
		else if(deal_final.activeInHierarchy)
		{
			deal_fail.SetActive(false);
		}
		
	}
	
	
	void Failed_selct()
	{
		StartCoroutine(load_scen(1f));
	}
	
	void complete_select()
	{
		StartCoroutine(load_scen1(1f));
	}
	
	void Selection_btn()
	{
		Prefer();
		ElneRexAds.Show_Unity_video_Ad();
	
		StartCoroutine(load_scen(1f));
	}
	IEnumerator load_scen(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		LoadingScene.SceneNumber=8;
		Application.LoadLevel("LoadingScene");
	}
	
	void Home_btn()
	{
		Prefer();
		ElneRexAds.Show_Unity_video_Ad();
		StartCoroutine(load_scen1(1f));
	}
	IEnumerator load_scen1(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		LoadingScene.SceneNumber=19;
		Application.LoadLevel("LoadingScene");
	}
	
	
	
	/// <summary>
	/// A key set to 1 in "fast" or "iccream" writes 2 into "fastfood" or "iccreamlock"; other
	/// values leave the keys unchanged.
	/// </summary>
	void Prefer()
	{
		if(PlayerPrefs.GetInt("fast")==1)
		{
			PlayerPrefs.SetInt("fastfood", 2);
		}
		
		if(PlayerPrefs.GetInt("iccream")==1)
		{
			PlayerPrefs.SetInt("iccreamlock", 2);
		}
	}
}
