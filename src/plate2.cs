/*
 * Builds the dish on a plate by counting the ingredients dropped on it. Items tagged asset, plate,
 * scope, vanilaflayour or cone are each locked, moved under the "Player" object at their own
 * offset, and counted in the static value. hand_off then enables the sauce object after the fifth
 * item, and after the sixth resets the round and makes the "Finish" and "Player" objects draggable
 * for BarbQ_Deliver. OnTriggerEnter returns IEnumerator, so Unity runs it as a coroutine, which
 * lets the sauce branch play out over several seconds.
 */
using UnityEngine;
using System.Collections;

public class plate2 : MonoBehaviour {

	public GameObject hand3;
	
	/// <summary>
	/// Items placed this round; static, so every instance of plate2 shares it.
	/// </summary>
	public static int value;
	public GameObject plat1, plat2;
	
	public ParticleSystem hit; 
	
	void Start()
	{
		value=0;
	}
	
	
	public IEnumerator OnTriggerEnter(Collider other)
	{
		if(other.tag=="asset")
		{
			
			hit.gameObject.transform.position=this.gameObject.transform.position;
			hit.Play();
			value++;
			// hand_off runs straight after the count rises, so it sees the new total.
			hand_off();
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.parent=GameObject.FindWithTag("Player").transform;
		
			other.gameObject.transform.localPosition=new Vector3(-0.35f, 0.09f, 0f);
			
		}
		
		else if(other.tag=="plate")
		{
			
			hit.gameObject.transform.position=this.gameObject.transform.position;
			hit.Play();
			value++;
			hand_off();
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.parent=GameObject.FindWithTag("Player").transform;
		
			other.gameObject.transform.localPosition=new Vector3(0.07f, 0.21f, 0f);
			
		}
		
		else if(other.tag=="scope")
		{
			
			hit.gameObject.transform.position=this.gameObject.transform.position;
			hit.Play();
			value++;
			hand_off();
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.parent=GameObject.FindWithTag("Player").transform;
		
			other.gameObject.transform.localPosition=new Vector3(0.22f, 0.17f, 0f);
			
		}
		
		
		else if(other.tag=="vanilaflayour")
		{
			
			hit.gameObject.transform.position=this.gameObject.transform.position;
			hit.Play();
			value++;
			hand_off();
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.parent=GameObject.FindWithTag("Player").transform;
		
			other.gameObject.transform.localPosition=new Vector3(-0.22f, -0.13f, 0f);
			
		}
		
		else if(other.tag=="cone")
		{
			
			hit.gameObject.transform.position=this.gameObject.transform.position;
			hit.Play();
			value++;
			hand_off();
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.parent=GameObject.FindWithTag("Player").transform;
		
			other.gameObject.transform.localPosition=new Vector3(0.288f, -0.044f, 0f);
			
		}
		
		else if(other.tag=="btn")
		{
			
			hit.gameObject.transform.position=this.gameObject.transform.position;
			hit.Play();
			value++;
			hand_off();
			// The "btn" branch is the sauce step: it locks tomato_soue, moves souce under
			// "Player", tilts the bottle to -40 degrees and starts the pouring animation.
			Destroy(GameObject.Find("tomato_soue").gameObject.GetComponent<Drag_Street_food_maker>());
			GameObject.Find("souce").gameObject.transform.parent=GameObject.FindWithTag("Player").transform;
			iTween.RotateTo(GameObject.Find("tomato_soue"), iTween.Hash("z", -40f, "time",1f));
			GameObject.Find("souce_layer").GetComponent<Animator>().enabled=true;
			other.gameObject.transform.localPosition=new Vector3(-5.58f, 1.75f, 0.01076081f);
			
			yield return new WaitForSeconds(1.2f);
			
			 iTween.ScaleTo(GameObject.Find("souce"), iTween.Hash("x", 1f, "y", 1f, "z", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "time",5f));
			 // Waiting 5.1 seconds lets the 5 second scale tween finish before the bottle tilts
			 // back.
			 yield return new WaitForSeconds(5.1f);
			 iTween.RotateTo(GameObject.Find("tomato_soue"), iTween.Hash("z", 0f, "time", 1f));
			 GameObject.Find("souce_layer").GetComponent<Animator>().enabled=false;
			 GameObject.Find("souce_layer").GetComponent<SpriteRenderer>().enabled=false;
			 yield return new WaitForSeconds(1.2f);
			 GameObject.Find("tomato_soue").gameObject.transform.localPosition=new Vector3(-2.725776f, -0.2650547f, 0.01076081f);
			 // Shows the delivery hint, which BarbQ_Deliver hides once two items are delivered.
			 GameObject.Find("deliver_hand").GetComponent<SpriteRenderer>().enabled=true;
			
		}
		
	}
	
/// <summary>
/// 5 enables the sauce collider and 6 ends the round: for example, the cone as fifth item gives
/// value 5, then the sauce gives 6, which resets value to 0, hides hand3 and turns off the plate
/// colliders, which BarbQ_Deliver.wait_charc turns back on.
/// </summary>
void hand_off()
{
		if(value==5)
		{
			GameObject.FindWithTag("btn").GetComponent<BoxCollider>().enabled=true;
		}
		else if(value==6)
		{
			value=0;
			hand3.SetActive(false);
			plat1.GetComponent<BoxCollider>().enabled=false;
			plat2.GetComponent<BoxCollider>().enabled=false;
			// Adding Drag_Street_food_maker here lets both objects be dragged; BarbQ_Deliver
			// removes it again when each is delivered.
			GameObject.FindWithTag("Finish").AddComponent<Drag_Street_food_maker>();
			GameObject.FindWithTag("Player").AddComponent<Drag_Street_food_maker>();
		}
	}	
}
