/*
 * Takes the cooked "chicken" item when it touches this plate: it stops the Steam effect, moves the
 * item under the object tagged "Finish" at a fixed local offset, locks it in place and swaps the
 * hint from hand2 to hand3. My_Fun then enables the colliders of the five ingredient objects that
 * plate2 accepts.
 */
using UnityEngine;

public class plate1 : MonoBehaviour {
	
	public GameObject hand2, hand3;
	public ParticleSystem hit; 	

	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.tag=="chicken")
		{
			GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();
			
			hit.gameObject.transform.position=this.gameObject.transform.position;
			hit.Play();
			hand2.SetActive(false);
			// The parent is set before localPosition, so the offset on the next line is relative
			// to the "Finish" object.
			other.gameObject.transform.parent=GameObject.FindWithTag("Finish").transform;
		
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.localPosition=new Vector3(0.12f, 0.05f, 0.0486315f);
			hand3.SetActive(true);
			My_Fun();
			
		}
			
	}
	
	/// <summary>
	/// FindWithTag returns one object per tag; each of these tags must exist in the scene with a
	/// BoxCollider.
	/// </summary>
	void My_Fun()
	{
		GameObject.FindWithTag("asset").GetComponent<BoxCollider>().enabled=true;
		GameObject.FindWithTag("cone").GetComponent<BoxCollider>().enabled=true;
		GameObject.FindWithTag("vanilaflayour").GetComponent<BoxCollider>().enabled=true;
		GameObject.FindWithTag("plate").GetComponent<BoxCollider>().enabled=true;
		GameObject.FindWithTag("scope").GetComponent<BoxCollider>().enabled=true;
	}
}
