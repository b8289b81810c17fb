/*
 * Drives a four-vehicle selection carousel in which one of car1, car2, car3 or unicon is kept
 * active. The arrow handlers switch the active vehicle and start coroutines that tween the new one
 * in to local x 1.22 and park the previous one off to the side. Update shows the play button that
 * matches the active vehicle. Play_btn stores the choice in the static count and loads scene 11
 * through LoadingScene. Each arrow press turns off every "btn" collider and my_fun turns them back
 * on 2.5 seconds later, so a second press can't start during a transition.
 */
using UnityEngine;
using System.Collections;

public class car_select : MonoBehaviour {

	public ParticleSystem hit, hit1; 
	public GameObject right, left, play;
	
	public GameObject car1, car1_wheel1, car1_wheel2;
	
	public GameObject car2, car2_wheel1, car2_wheel2;

	public GameObject car3, car3_wheel1, car3_wheel2;

	public GameObject unicon, unicon_wheel1, unicon_wheel2;
	
	public GameObject[] play_button;
	
	/// <summary>
	/// The chosen vehicle, 1 for car1 up to 4 for unicon, and 0 until Play_btn runs; it is static
	/// so it can still be read after the scene changes.
	/// </summary>
	public static int count;
	
	void Start()
	{
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode=tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;	
		count=0;
		ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopCcenter);
		// The first vehicle starts driving in half a second after the scene starts.
		StartCoroutine(wait_car1(0.5f));
	}
	
	/// <summary>
	/// Tweens car1 to local x 1.22 over 2 seconds with its wheels spinning, then stops the
	/// RotationZ spinners and enables the Animator; the other wait_ coroutines follow the same
	/// pattern.
	/// </summary>
	IEnumerator wait_car1(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		
		iTween.MoveTo(car1, iTween.Hash("x",1.22f, "islocal", true, "easetype", iTween.EaseType.linear, "time",2f));
		            yield return new WaitForSeconds(2f);
		            car1_wheel1.GetComponent<RotationZ>().enabled=false;
					car1_wheel2.GetComponent<RotationZ>().enabled=false;
					car1.GetComponent<Animator>().enabled=true;
		
	}
	
	/// <summary>
	/// First parks car1 back at local x 10.3 with its wheels spinning and Animator off, so it is
	/// ready to drive in again; wait_car3 and Wait_unicon do the same for the vehicle before them.
	/// </summary>
	IEnumerator wait_car2(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		
		car1.transform.localPosition=new Vector3(10.3f, 0.1215239f, 0.02293452f);
		        car1_wheel1.GetComponent<RotationZ>().enabled=true;
					car1_wheel2.GetComponent<RotationZ>().enabled=true;
					car1.GetComponent<Animator>().enabled=false;
		
		iTween.MoveTo(car2, iTween.Hash("x",1.22f, "islocal", true, "easetype", iTween.EaseType.linear, "time",2f));
		            yield return new WaitForSeconds(2f);
		            car2_wheel1.GetComponent<RotationZ>().enabled=false;
					car2_wheel2.GetComponent<RotationZ>().enabled=false;
					car2.GetComponent<Animator>().enabled=true;
		
	}
	
	IEnumerator wait_car3(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		
		
		car2.transform.localPosition=new Vector3(10.3f, 0.1215239f, 0.02293452f);
		        car2_wheel1.GetComponent<RotationZ>().enabled=true;
					car2_wheel2.GetComponent<RotationZ>().enabled=true;
					car2.GetComponent<Animator>().enabled=false;
		
		iTween.MoveTo(car3, iTween.Hash("x",1.22f, "islocal", true, "easetype", iTween.EaseType.linear, "time",2f));
		            yield return new WaitForSeconds(2f);
		            car3_wheel1.GetComponent<RotationZ>().enabled=false;
					car3_wheel2.GetComponent<RotationZ>().enabled=false;
					car3.GetComponent<Animator>().enabled=true;
		
	}
	IEnumerator Wait_unicon(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		
		car3.transform.localPosition=new Vector3(10.3f, 0.1215239f, 0.02293452f);
		        car3_wheel1.GetComponent<RotationZ>().enabled=true;
					car3_wheel2.GetComponent<RotationZ>().enabled=true;
					car3.GetComponent<Animator>().enabled=false;
		
					iTween.MoveTo(unicon, iTween.Hash("x",1.22f, "islocal", true, "easetype", iTween.EaseType.linear, "time",2f));
		            yield return new WaitForSeconds(2f);
		            unicon_wheel1.GetComponent<RotationZ>().enabled=false;
					unicon_wheel2.GetComponent<RotationZ>().enabled=false;
					// On arrival unicon's Animator is switched off, and back_unicon switches it on
					// when parked, the reverse of the three cars.
					unicon.GetComponent<Animator>().enabled=false;
		
	}
	
	void Update()
	{
		// The vehicles are tested in a fixed order, so if more than one is active the earliest
		// wins; play_button needs at least four entries.
		if(car1.activeInHierarchy==true)
		{
			play_button[0].SetActive(true);
			play_button[1].SetActive(false);
			play_button[2].SetActive(false);
			play_button[3].SetActive(false);
		}
		else if(car2.activeInHierarchy==true)
		{
			play_button[0].SetActive(false);
			play_button[1].SetActive(true);
			play_button[2].SetActive(false);
			play_button[3].SetActive(false);
		}
			else if(car3.activeInHierarchy==true)
		{
			play_button[0].SetActive(false);
			play_button[1].SetActive(false);
			play_button[2].SetActive(true);
			play_button[3].SetActive(false);
		}
			
			else if(unicon.activeInHierarchy==true)
		{
			play_button[0].SetActive(false);
			play_button[1].SetActive(false);
			play_button[2].SetActive(false);
			play_button[3].SetActive(true);
		}
	}
	
	public void Right_Arrow()
	{
		hit.gameObject.transform.position=right.transform.position;
		hit.Play();
		hit1.Play();
		// Every object tagged "btn" must carry a BoxCollider, or GetComponent returns null here.
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("btn"))
		{
            go.GetComponent<BoxCollider>().enabled=false;
		}
		
		// The 2.5 second delay is longer than the 0.1 second start plus the 2 second drive-in, so
		// the buttons come back after the vehicle arrives.
		Invoke("my_fun",2.5f);
		
		// No branch matches when unicon is active, so pressing right on the last vehicle plays the
		// effects and locks the buttons but changes nothing; the carousel does not wrap.
		if(car1.activeInHierarchy==true)
		{
			
			car2.SetActive(true);
			car1.SetActive(false);
			car3.SetActive(false);
			unicon.SetActive(false);
			StartCoroutine(wait_car1(0.1f));
			
			StartCoroutine(wait_car2(0.1f));
		}
		
		else if(car2.activeInHierarchy==true)
		{
			car3.SetActive(true);
			car2.SetActive(false);
			car1.SetActive(false);
			unicon.SetActive(false);
			
		// Only wait_car3 is needed here because it also parks car2.
		StartCoroutine(wait_car3(0.1f));
			
		}
		
		else if(car3.activeInHierarchy==true)
		{
			unicon.SetActive(true);
			car1.SetActive(false);
			car2.SetActive(false);
			car3.SetActive(false);
			StartCoroutine(Wait_unicon(0.1f));
		}
	}
	
	
	public void Left_Arrow()
	{
		hit.gameObject.transform.position=left.transform.position;
		hit.Play();
		hit1.Play();
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("btn"))
		{
            go.GetComponent<BoxCollider>().enabled=false;
		}
		
		Invoke("my_fun",2.5f);
		
		// Moving left pairs the new vehicle's drive-in with a back_ coroutine that parks the
		// vehicle being left; pressing left on car1 matches no branch.
		if(unicon.activeInHierarchy==true)
		{
			car3.SetActive(true);
			unicon.SetActive(false);
			car1.SetActive(false);
			car2.SetActive(false);
			
			StartCoroutine(wait_car3(0.1f));
			
			StartCoroutine(back_unicon(0.1f));
			
		}
		
		else if(car3.activeInHierarchy==true)
		{
			car2.SetActive(true);
			car1.SetActive(false);
			car3.SetActive(false);
			unicon.SetActive(false);
			
			StartCoroutine(wait_car2(0.1f));
			
			StartCoroutine(back_car3(0.1f));
			
		}
		
			else if(car2.activeInHierarchy==true)
		{
			car1.SetActive(true);
			
			// car1 was parked at x 10.3 by wait_car2, so with its wheels spinning again it drives
			// in from there.
			car1_wheel1.GetComponent<RotationZ>().enabled=true;
			car1_wheel2.GetComponent<RotationZ>().enabled=true;
			car1.GetComponent<Animator>().enabled=false;
			car2.SetActive(false);
			car3.SetActive(false);
			unicon.SetActive(false);
			StartCoroutine(wait_car1(0.1f));
			
			StartCoroutine(back_car2(0.1f));
		}
	}
	
		/// <summary>
		/// unicon is parked at (11.36, -0.5) rather than the x 10.3 used for the cars.
		/// </summary>
		IEnumerator back_unicon(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		
			 unicon.transform.localPosition=new Vector3(11.36f, -0.5f, -0.01667166f);
					unicon_wheel1.GetComponent<RotationZ>().enabled=true;
					unicon_wheel2.GetComponent<RotationZ>().enabled=true;
					unicon.GetComponent<Animator>().enabled=true;
	
	}
	
	IEnumerator back_car3(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		
			 car3.transform.localPosition=new Vector3(10.3f, 0.1215239f, 0.02293452f);
					car3_wheel1.GetComponent<RotationZ>().enabled=true;
					car3_wheel2.GetComponent<RotationZ>().enabled=true;
					car3.GetComponent<Animator>().enabled=false;
	}
	
	IEnumerator back_car2(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		
			 car2.transform.localPosition=new Vector3(10.3f, 0.1215239f, 0.02293452f);
					car2_wheel1.GetComponent<RotationZ>().enabled=true;
					car2_wheel2.GetComponent<RotationZ>().enabled=true;
					car2.GetComponent<Animator>().enabled=false;
	}
	void my_fun()
	{
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("btn"))
		{
            go.GetComponent<BoxCollider>().enabled=true;
		}
	}
	
	
	
	
	public void Play_btn()
	{
		hit.gameObject.transform.position=play.transform.position;
		hit.Play();
		hit1.Play();
		
		// For example, with car3 active, count becomes 3.
		if(car1.activeInHierarchy==true)
		{
		   count=1;
		}
		
		else if(car2.activeInHierarchy==true)
		{
		   count=2;
		}
		
		else if(car3.activeInHierarchy==true)
		{
		   count=3;
		}
		
		else if(unicon.activeInHierarchy==true)
		{
		   count=4;
		}
		
		StartCoroutine(load_scene(1f));
	}
	
	
	/// <summary>
	/// SceneNumber is set before loading so LoadingScene can read which scene to open next.
	/// </summary>
	IEnumerator load_scene(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		
		LoadingScene.SceneNumber=11;
		Application.LoadLevel("LoadingScene");
	}
	
	
}
