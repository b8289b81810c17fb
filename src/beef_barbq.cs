/*
 * When a "chicken" item touches this object, it is locked at a fixed local spot and this collider
 * is turned off so the step runs once. Unity runs the IEnumerator OnTriggerEnter as a coroutine:
 * after 2 seconds Steam starts, and after 3 more seconds the item is tinted to 70% brightness,
 * hand2 is shown and the item can be dragged again.
 */
using UnityEngine;
using System.Collections;

public class beef_barbq : MonoBehaviour {
	public GameObject  hand1, hand2;
	public ParticleSystem hit; 	
	
	void Start()
	{
		
	}
	public IEnumerator OnTriggerEnter (Collider other) 
	{
		if(other.tag=="chicken")
		{
			
			hit.gameObject.transform.position=this.gameObject.transform.position;
			hit.Play();
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			hand1.SetActive(false);
			
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.localPosition=new Vector3(2.596f, -0.898f, 0.0486315f);
		
			yield return new WaitForSeconds(2f);
			
			GameObject.Find("Steam").GetComponent<ParticleSystem>().Play();
			
			yield return new WaitForSeconds(3f);
			other.gameObject.GetComponent<SpriteRenderer>().color=new Color(0.7f,0.7f,0.7f, 1);
			hand2.SetActive(true);
			other.gameObject.AddComponent<Drag_Street_food_maker>();
			
			
			
			
		}
			
	}
}
