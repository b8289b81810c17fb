using System.Collections;

using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Sushi pot with the same pour pattern: onion, tomato, capsicum, then rice.
/// </summary>
public class sushi_handi : MonoBehaviour
{
	public GameObject onion;

	public GameObject tomato;

	public GameObject capsium;

	public GameObject rice;

	public GameObject rice_done;

	public GameObject hand1;

	public GameObject hand2;

	public ParticleSystem hit;

	private void Start()
	{
	}

	/// <summary>
	/// Runs as a coroutine per drop; the first matching name picks the pour sequence.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.name == "bol_onion")
		{
			hit.gameObject.transform.position = base.gameObject.transform.position;
			hit.Play();
			hand1.SetActive(value: false);
			// Taking away the drag component keeps the bowl from being re-grabbed mid-pour.
			Object.Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			Hashtable hashtable = new Hashtable();
			hashtable.Add("z", -40f);
			hashtable.Add("easetype", iTween.EaseType.linear);
			hashtable.Add("time", 1f);
			iTween.RotateTo(other.gameObject, hashtable);
			// The tilt lasts 1 s, so the particles wait for it before starting.
			yield return new WaitForSeconds(1f);
			GameObject.Find("onion_part").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			// The layer appears 3 s into the pour; particles stop a second after.
			onion.SetActive(value: true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("onion_part").GetComponent<ParticleSystem>().Stop();
			Hashtable hashtable2 = new Hashtable();
			hashtable2.Add("z", 0f);
			hashtable2.Add("easetype", iTween.EaseType.linear);
			hashtable2.Add("time", 1f);
			iTween.RotateTo(other.gameObject, hashtable2);
			yield return new WaitForSeconds(1f);
			Hashtable hashtable3 = new Hashtable();
			hashtable3.Add("x", -2.63f);
			hashtable3.Add("y", 0.73f);
			hashtable3.Add("easetype", iTween.EaseType.linear);
			hashtable3.Add("time", 2f);
			iTween.MoveTo(other.gameObject, hashtable3);
			// Only enabling the next bowl's collider allows the tomato to be dropped, enforcing
			// the order.
			GameObject.Find("bol_tomato").GetComponent<BoxCollider>().enabled = true;
			hand1.SetActive(value: true);
		}
		else if (other.name == "bol_tomato")
		{
			hit.gameObject.transform.position = base.gameObject.transform.position;
			hit.Play();
			hand1.SetActive(value: false);
			Object.Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			Hashtable hashtable4 = new Hashtable();
			hashtable4.Add("z", -40f);
			hashtable4.Add("easetype", iTween.EaseType.linear);
			hashtable4.Add("time", 1f);
			iTween.RotateTo(other.gameObject, hashtable4);
			yield return new WaitForSeconds(1f);
			GameObject.Find("tomato_part").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			tomato.SetActive(value: true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("tomato_part").GetComponent<ParticleSystem>().Stop();
			Hashtable hashtable5 = new Hashtable();
			hashtable5.Add("z", 0f);
			hashtable5.Add("easetype", iTween.EaseType.linear);
			hashtable5.Add("time", 1f);
			iTween.RotateTo(other.gameObject, hashtable5);
			yield return new WaitForSeconds(1f);
			Hashtable hashtable6 = new Hashtable();
			hashtable6.Add("x", -2.96f);
			hashtable6.Add("y", -0.05f);
			hashtable6.Add("easetype", iTween.EaseType.linear);
			hashtable6.Add("time", 2f);
			iTween.MoveTo(other.gameObject, hashtable6);
			GameObject.Find("bol_capsium").GetComponent<BoxCollider>().enabled = true;
			hand1.SetActive(value: true);
		}
		else if (other.name == "bol_capsium")
		{
			hit.gameObject.transform.position = base.gameObject.transform.position;
			hit.Play();
			hand1.SetActive(value: false);
			Object.Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			Hashtable hashtable7 = new Hashtable();
			hashtable7.Add("z", -40f);
			hashtable7.Add("easetype", iTween.EaseType.linear);
			hashtable7.Add("time", 1f);
			iTween.RotateTo(other.gameObject, hashtable7);
			yield return new WaitForSeconds(1f);
			GameObject.Find("capsium_part").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			capsium.SetActive(value: true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("capsium_part").GetComponent<ParticleSystem>().Stop();
			Hashtable hashtable8 = new Hashtable();
			hashtable8.Add("z", 0f);
			hashtable8.Add("easetype", iTween.EaseType.linear);
			hashtable8.Add("time", 1f);
			iTween.RotateTo(other.gameObject, hashtable8);
			yield return new WaitForSeconds(1f);
			Hashtable hashtable9 = new Hashtable();
			hashtable9.Add("x", -3.33f);
			hashtable9.Add("y", -0.76f);
			hashtable9.Add("easetype", iTween.EaseType.linear);
			hashtable9.Add("time", 2f);
			iTween.MoveTo(other.gameObject, hashtable9);
			yield return new WaitForSeconds(2f);
			Hashtable hashtable10 = new Hashtable();
			hashtable10.Add("x", -4f);
			hashtable10.Add("easetype", iTween.EaseType.linear);
			hashtable10.Add("time", 2f);
			// Slides the shared ingredient group to x = -4 so the sushi-specific rice can come
			// into view.
			iTween.MoveTo(GameObject.Find("common_sushi"), hashtable10);
			yield return new WaitForSeconds(2f);
			Hashtable hashtable11 = new Hashtable();
			hashtable11.Add("x", 0.01f);
			hashtable11.Add("islocal", true);
			hashtable11.Add("easetype", iTween.EaseType.linear);
			hashtable11.Add("time", 1f);
			iTween.MoveTo(GameObject.Find("sushi_special"), hashtable11);
			hand1.SetActive(value: true);
		}
		else if (other.name == "sushi_rice")
		{
			hit.gameObject.transform.position = base.gameObject.transform.position;
			hit.Play();
			hand1.SetActive(value: false);
			Object.Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			Hashtable hashtable12 = new Hashtable();
			hashtable12.Add("z", -40f);
			hashtable12.Add("easetype", iTween.EaseType.linear);
			hashtable12.Add("time", 1f);
			iTween.RotateTo(other.gameObject, hashtable12);
			yield return new WaitForSeconds(1f);
			GameObject.Find("sushi_risepart").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			rice.SetActive(value: true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("sushi_risepart").GetComponent<ParticleSystem>().Stop();
			Hashtable hashtable13 = new Hashtable();
			hashtable13.Add("z", 0f);
			hashtable13.Add("easetype", iTween.EaseType.linear);
			hashtable13.Add("time", 1f);
			// The upright rotate and the return move run at once, with no wait between.
			iTween.RotateTo(other.gameObject, hashtable13);
			Hashtable hashtable14 = new Hashtable();
			hashtable14.Add("x", -2.96f);
			hashtable14.Add("y", -0.05f);
			hashtable14.Add("easetype", iTween.EaseType.linear);
			hashtable14.Add("time", 2f);
			iTween.MoveTo(other.gameObject, hashtable14);
			// The lid begins closing 1.5 s into the bowl's return.
			yield return new WaitForSeconds(1.5f);
			Hashtable hashtable15 = new Hashtable();
			hashtable15.Add("x", 0.067f);
			hashtable15.Add("y", -0.101f);
			hashtable15.Add("easetype", iTween.EaseType.linear);
			hashtable15.Add("islocal", true);
			hashtable15.Add("time", 2f);
			iTween.MoveTo(GameObject.Find("handi-cap"), hashtable15);
			// After 5 s of cooking, the loose layers are hidden and the finished rice shown in
			// their place.
			yield return new WaitForSeconds(5f);
			tomato.SetActive(value: false);
			capsium.SetActive(value: false);
			onion.SetActive(value: false);
			rice.SetActive(value: false);
			rice_done.SetActive(value: true);
			Hashtable hashtable16 = new Hashtable();
			hashtable16.Add("x", 6.15f);
			hashtable16.Add("y", -0.101f);
			hashtable16.Add("easetype", iTween.EaseType.linear);
			hashtable16.Add("islocal", true);
			hashtable16.Add("time", 2f);
			iTween.MoveTo(GameObject.Find("handi-cap"), hashtable16);
			// This scene uses steam2, not the spaghetti pot's Steam object.
			GameObject.Find("steam2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("sushi_final").GetComponent<BoxCollider>().enabled = true;
			// Disabling this collider stops any later drop restarting a sequence.
			GetComponent<BoxCollider>().enabled = false;
			hand2.SetActive(value: true);
		}
	}
}
