/*
 * Counts food items dropped at a delivery point and, once two have arrived, either hands the game
 * to a second customer or finishes the level. OnTriggerEnter snaps each item tagged "Finish" or
 * "Player" to a fixed local spot and increments the static counter value. On the second item it
 * hides the delivery hint, starts wait_charc and schedules move two seconds later. wait_charc
 * reads the static istrue flag: on the first round it swaps customer character1 for character2 and
 * resets the stations, and on a later round it plays fireworks and shows field_success.
 */
using UnityEngine;
using System.Collections;

public class BarbQ_Deliver : MonoBehaviour {
	
	/// <summary>
	/// Indexed with the PlayerPrefs values "character1" and "character2" minus one, so the stored
	/// numbers are 1-based: a stored 3 selects _Characters[2].
	/// </summary>
	public GameObject[] _Characters;
	/// <summary>
	/// True while the first customer is being served; wait_charc sets it false so the next
	/// completed round takes the fireworks branch.
	/// </summary>
	public static bool istrue;
	public GameObject frying, hand1;
	/// <summary>
	/// Items delivered in the current round, reset in Start and after every second item; being
	/// static, it is shared by every instance of this class.
	/// </summary>
	public static int value;
	public GameObject instant;
	
	public GameObject plat1, plat2, health1, health2, field_success;
	
	public ParticleSystem hit; 	

	

	void Start () 
	{
		Instantiate(instant);
		istrue=true;
		
		GameObject.Find("character").GetComponent<FastFood_Character>().Generic_Method();
		value=0;
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.tag=="Finish")
		{
			
			
			
			hit.gameObject.transform.position=this.gameObject.transform.position;
			hit.Play();
			value++;
			// Removing Drag_Street_food_maker before moving the item keeps it at the spot set on
			// the next line; plate2 adds the component back for the next round.
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.localPosition=new Vector3(4.06f, 0.48f, 0.46f);
			
			iTween.RotateTo(other.gameObject, iTween.Hash("x", 0f, "islocal", true, "easetype", iTween.EaseType.linear, "time",0.1f));
			// Both tags share one counter, so any two items finish a round; for example one
			// "Finish" item then one "Player" item brings value to 2.
			if(value==2)
			{
				GameObject.Find("deliver_hand").GetComponent<SpriteRenderer>().enabled=false;
				StartCoroutine(wait_charc(2f));
				// Invoke looks the method up by its string name, so renaming move stops this call
				// without a compile error; it fires as wait_charc's first 2 second wait ends.
				Invoke("move",2);
				value=0;
				
				
			}
			
		}
		
		else if(other.tag=="Player")
		{
			
			
			
			hit.gameObject.transform.position=this.gameObject.transform.position;
			hit.Play();
			value++;
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.localPosition=new Vector3(2.149414f, 0.56f, 0.53f);
			
			iTween.RotateTo(other.gameObject, iTween.Hash("x", 0f, "islocal", true, "easetype", iTween.EaseType.linear, "time",0.1f));
			if(value==2)
			{
				GameObject.Find("deliver_hand").GetComponent<SpriteRenderer>().enabled=false;
				StartCoroutine(wait_charc(2f));
				Invoke("move",2);
				value=0;
				
			}
			
		}
			
	}
	
	
	void move()
	{
		// The two delivered items are slid out only while the first customer's object is still
		// active.
		if(_Characters[PlayerPrefs.GetInt("character1")-1].activeInHierarchy)
		{
		iTween.MoveTo(GameObject.FindWithTag("Finish"), iTween.Hash("x", 9f, "islocal", true, "easetype", iTween.EaseType.linear, "time",1.5f));
		iTween.MoveTo(GameObject.FindWithTag("Player"), iTween.Hash("x", 7f, "islocal", true, "easetype", iTween.EaseType.linear, "time",1.5f));
		}
	}	
	
	
	IEnumerator wait_charc(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		
		if(istrue is false)
		{
			GameObject.Find("firworks").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(4f);
			field_success.SetActive(true);
		}
		
		// The branch above never changes istrue, so only one of the two branches runs per call.
		if(istrue is true)
		{
			istrue=false;
			 iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1")-1], iTween.Hash("x",7f, "islocal", true, "easetype", iTween.EaseType.linear, "time",1.5f));
			
			 // The 1.8 second wait outlasts the 1.5 second exit tween, so the character leaves
			 // before it is deactivated.
			 yield return new WaitForSeconds(1.8f);
			 _Characters[PlayerPrefs.GetInt("character1")-1].SetActive(false);
			_Characters[PlayerPrefs.GetInt("character2")-1].SetActive(true);
			
			GameObject.Find("character").GetComponent<FastFood_Character>().Generic_Method();
			health1.SetActive(false);
			health2.SetActive(true);
			// Clears the served dish and re-enables the plate and frying colliders and the first
			// hint so the second order starts from the beginning.
			Destroy(GameObject.Find("Main_bowly(Clone)"));
			plat1.GetComponent<BoxCollider>().enabled=true;
			plat2.GetComponent<BoxCollider>().enabled=true;
			
			
			Instantiate(instant);
			frying.GetComponent<BoxCollider>().enabled=true;
			hand1.SetActive(true);
			
			// Picks the new customer's entry height from whichever of the first five characters is
			// active after the swap; they are tested in array order, so the lowest active index
			// decides.
			if(_Characters[0].activeInHierarchy==true)
			{
				iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2")-1], iTween.Hash("x",1.69f, "y",1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time",1f));
			}
			
			else if(_Characters[1].activeInHierarchy==true)
			{
				iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2")-1], iTween.Hash("x",1.69f, "y",-0.39, "islocal", true, "easetype", iTween.EaseType.linear, "time",1f));
			}
			
			else if(_Characters[2].activeInHierarchy==true)
			{
				iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2")-1], iTween.Hash("x",1.69f, "y",0.62f, "islocal", true, "easetype", iTween.EaseType.linear, "time",1f));
			}
			else if(_Characters[3].activeInHierarchy==true)
			{
				iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2")-1], iTween.Hash("x",1.69f, "y",1.02f, "islocal", true, "easetype", iTween.EaseType.linear, "time",1f));
			}
			else if(_Characters[4].activeInHierarchy==true)
			{
				iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2")-1], iTween.Hash("x",0.54f, "y",1.76f, "islocal", true, "easetype", iTween.EaseType.linear, "time",1f));
			}
		}
		
	}
	
}
