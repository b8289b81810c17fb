/*
 * Drives a pizza-topping screen where clicks inside a fixed rectangle place copies of the selected
 * topping prefab on the pizza, counted in shared GameManager state. tbutton must run first to
 * choose a topping and enable placement. At twelve toppings, effects play, the door and indicator
 * tween, and the door tween's completion calls dragpizza to make the pizza draggable. pizzacall
 * runs a timed sequence that clears the oven, door and grid and reveals the next button, which
 * loads the loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class pizzatoping_fast_food : MonoBehaviour
{
	public GameObject[] itemsdec;
	public Vector3 Position;
	public ParticleSystem chrg;
	public AudioSource cmpl;

	void Start()
	{
		// Clearing the flag on entry keeps a leftover value of 1 from sending Update straight back
		// to the selection scene.
		PlayerPrefs.SetInt("load",0);
		GameManager.Instance.slitem_fast_food=0;
		// Placement stays off until tbutton picks a topping.
		GameManager.Instance.items_fast_food=false;
		GameObject.Find("pizza").GetComponent<BoxCollider>().enabled=true;
	}

	void Update()
	{
		if(PlayerPrefs.GetInt("load")==1)
		{
			PlayerPrefs.SetInt("load",0);
			Application.LoadLevel("selectionfast");
		}
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			Position = new Vector3(ray.origin.x,ray.origin.y,0);
			// Only clicks whose world origin lies in this box place a topping, e.g. (1, -1)
			// qualifies while (3, -1) does not.
			if(ray.origin.x>-0.9f && ray.origin.x<2.9f && ray.origin.y>-2.65f && ray.origin.y<0.08f)
        	{
        	   if(GameManager.Instance.items_fast_food)
        	   {
	        	  GameObject.Find("p_click").GetComponent<AudioSource>().Play();
	           	  // mitems_fast_food, set by tbutton, must be a valid index into itemsdec.
	           	  GameObject items = Instantiate(itemsdec[GameManager.Instance.mitems_fast_food],Position,transform.localRotation);
	           	  GameManager.Instance.slitem_fast_food++;
	           	  // Parenting to the pizza makes the toppings follow it when it is moved or
	           	  // scaled.
	           	  items.transform.parent = GameObject.Find("pizza").transform;
           	   }
		    }
		}
		if(GameManager.Instance.slitem_fast_food==12)
		{
			chrg.Play();
			cmpl.Play();
			// When the door tween finishes, iTween calls dragpizza on this object.
			iTween.MoveTo(GameObject.Find("door"), iTween.Hash("x", -3.36f, "y", 0.7f,"time",1f,"oncomplete","dragpizza","OnCompleteTarget", gameObject));
        	iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 1.81f, "y", 0.7f,"time",1f));
        	// Setting 16 stops this block from firing every frame, and later clicks only count
        	// upward from 16, so 12 is never reached again.
        	GameManager.Instance.slitem_fast_food=16;
		}
	}
	public void tbutton(int itm)
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 2.02f, "y", 0.57f,"time",1f));
       	GameManager.Instance.items_fast_food=true;
       	GameManager.Instance.mitems_fast_food=itm;
	}
	IEnumerator dragpizza()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("pizza").AddComponent<Drag2_fast_food>();
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("pizza").GetComponent<BoxCollider>().enabled=true;
	}
	IEnumerator pizzamove()
	{
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("door"), iTween.Hash("x", -3.36f, "y", 0.7f,"time",1f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("pizza"), iTween.Hash("x", 1.03f,"y",-1.47f,"time",1f));
       	iTween.ScaleTo(GameObject.Find("pizza"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",1f));
       	chrg.Play();
		cmpl.Play();
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("door"), iTween.Hash("x", -3.36f, "y", -1f,"time",1f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("oven"), iTween.Hash("x", -8f, "y", -1.47f,"time",1f));
		iTween.MoveTo(GameObject.Find("door"), iTween.Hash("x", -8f, "y", -1.47f,"time",1f));
		iTween.MoveTo(GameObject.Find("grid"), iTween.Hash("x", 8f, "y", -1.47f,"time",1f));
		chrg.Play();
		cmpl.Play();
		yield return new WaitForSeconds(0.6f);
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.77f, "y", -2.5f,"time",1f));
	}
	public void pizzacall()
	{
		// The coroutine is started by its name string.
		StartCoroutine("pizzamove");
	}
	public void nextbutton()
	{
		GameObject.Find("c_next").GetComponent<AudioSource>().Play();
		// SceneNumber is set before the load so it holds 29 when LoadingScene starts.
		LoadingScene.SceneNumber=29;
		Application.LoadLevel("LoadingScene");
		ElneRexAds.Show_Unity_video_Ad();

	}
}
