using System.Collections;

using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Spaghetti pot that takes ingredients in a fixed order: onion, tomato, capsicum, masala, fish,
/// noodles.
/// </summary>
public class Spigtti_HAndi : MonoBehaviour
{
	public GameObject onion;

	public GameObject tomato;

	public GameObject capsium;

	public GameObject masala;

	public GameObject fish_masala;

	public GameObject nodels;

	public GameObject nodels_done;

	public GameObject hand1;

	public GameObject hand2;

	public ParticleSystem hit;

	private void Start()
	{
	}

	/// <summary>
	/// Unity runs this as a coroutine; each branch is one pour sequence keyed on the dropped
	/// object's name.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.name == "bol_onion")
		{
			hit.gameObject.transform.position = base.gameObject.transform.position;
			hit.Play();
			hand1.SetActive(value: false);
			// Removing the drag component stops the bowl being grabbed again while it pours.
			Object.Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			// World-space pour position above the pot; the rotate below tilts the bowl to -40
			// degrees around z.
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			Hashtable hashtable = new Hashtable();
			hashtable.Add("z", -40f);
			hashtable.Add("easetype", iTween.EaseType.linear);
			hashtable.Add("time", 1f);
			iTween.RotateTo(other.gameObject, hashtable);
			// Particles start after the 1 s tilt finishes so the pour lines up with the bowl.
			yield return new WaitForSeconds(1f);
			GameObject.Find("onion_part").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			// The pot contents appear 3 s into the pour, and the stream stops 1 s later.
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
			// Enabling the next bowl's collider is what unlocks the next step; bowls left disabled
			// cannot trigger this pot.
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
			// Capsicum's branch does not unlock the masala here; the shift of the shared and
			// special groups below exposes the next ingredients.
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
			// Slides the shared ingredient group off to x = -4 so the spaghetti-specific ones can
			// slide in.
			iTween.MoveTo(GameObject.Find("common_spegti"), hashtable10);
			yield return new WaitForSeconds(2f);
			Hashtable hashtable11 = new Hashtable();
			hashtable11.Add("x", 0.01f);
			hashtable11.Add("islocal", true);
			hashtable11.Add("easetype", iTween.EaseType.linear);
			hashtable11.Add("time", 1f);
			iTween.MoveTo(GameObject.Find("spegitti_special"), hashtable11);
			hand1.SetActive(value: true);
		}
		else if (other.name == "spegtti_masala")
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
			GameObject.Find("spegti_masalapart").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			masala.SetActive(value: true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("spegti_masalapart").GetComponent<ParticleSystem>().Stop();
			Hashtable hashtable13 = new Hashtable();
			hashtable13.Add("z", 0f);
			hashtable13.Add("easetype", iTween.EaseType.linear);
			hashtable13.Add("time", 1f);
			iTween.RotateTo(other.gameObject, hashtable13);
			// The return tween starts without waiting, so the bowl turns upright while moving
			// back.
			Hashtable hashtable14 = new Hashtable();
			hashtable14.Add("x", -3.93f);
			hashtable14.Add("y", 0.2f);
			hashtable14.Add("islocal", true);
			hashtable14.Add("easetype", iTween.EaseType.linear);
			hashtable14.Add("time", 2f);
			iTween.MoveTo(other.gameObject, hashtable14);
			GameObject.Find("spegtti_fish").GetComponent<BoxCollider>().enabled = true;
			hand1.SetActive(value: true);
		}
		else if (other.name == "spegtti_fish")
		{
			hit.gameObject.transform.position = base.gameObject.transform.position;
			hit.Play();
			hand1.SetActive(value: false);
			Object.Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			Hashtable hashtable15 = new Hashtable();
			hashtable15.Add("z", -40f);
			hashtable15.Add("easetype", iTween.EaseType.linear);
			hashtable15.Add("time", 1f);
			iTween.RotateTo(other.gameObject, hashtable15);
			yield return new WaitForSeconds(1f);
			GameObject.Find("fish_part").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			fish_masala.SetActive(value: true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("fish_part").GetComponent<ParticleSystem>().Stop();
			Hashtable hashtable16 = new Hashtable();
			hashtable16.Add("z", 0f);
			hashtable16.Add("easetype", iTween.EaseType.linear);
			hashtable16.Add("time", 1f);
			iTween.RotateTo(other.gameObject, hashtable16);
			Hashtable hashtable17 = new Hashtable();
			hashtable17.Add("x", -4.6f);
			hashtable17.Add("y", -1.23f);
			hashtable17.Add("islocal", true);
			hashtable17.Add("easetype", iTween.EaseType.linear);
			hashtable17.Add("time", 2f);
			iTween.MoveTo(other.gameObject, hashtable17);
			GameObject.Find("spegtti_nodels").GetComponent<BoxCollider>().enabled = true;
			hand1.SetActive(value: true);
		}
		else if (other.name == "spegtti_nodels")
		{
			hit.gameObject.transform.position = base.gameObject.transform.position;
			hit.Play();
			hand1.SetActive(value: false);
			Object.Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			Hashtable hashtable18 = new Hashtable();
			hashtable18.Add("z", -40f);
			hashtable18.Add("easetype", iTween.EaseType.linear);
			hashtable18.Add("time", 1f);
			iTween.RotateTo(other.gameObject, hashtable18);
			yield return new WaitForSeconds(1f);
			GameObject.Find("nodels_part").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			nodels.SetActive(value: true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("nodels_part").GetComponent<ParticleSystem>().Stop();
			Hashtable hashtable19 = new Hashtable();
			hashtable19.Add("z", 0f);
			hashtable19.Add("easetype", iTween.EaseType.linear);
			hashtable19.Add("time", 1f);
			iTween.RotateTo(other.gameObject, hashtable19);
			Hashtable hashtable20 = new Hashtable();
			hashtable20.Add("x", -2.96f);
			hashtable20.Add("y", -0.05f);
			hashtable20.Add("easetype", iTween.EaseType.linear);
			hashtable20.Add("time", 2f);
			iTween.MoveTo(other.gameObject, hashtable20);
			// The lid starts closing 1.5 s into the noodle bowl's 2 s return move.
			yield return new WaitForSeconds(1.5f);
			Hashtable hashtable21 = new Hashtable();
			hashtable21.Add("x", 0.067f);
			hashtable21.Add("y", -0.101f);
			hashtable21.Add("easetype", iTween.EaseType.linear);
			hashtable21.Add("islocal", true);
			hashtable21.Add("time", 2f);
			iTween.MoveTo(GameObject.Find("handi-cap"), hashtable21);
			// After the 5 s cook, the separate layers are swapped for the single finished-dish
			// object.
			yield return new WaitForSeconds(5f);
			masala.SetActive(value: false);
			tomato.SetActive(value: false);
			fish_masala.SetActive(value: false);
			capsium.SetActive(value: false);
			onion.SetActive(value: false);
			nodels.SetActive(value: false);
			nodels_done.SetActive(value: true);
			Hashtable hashtable22 = new Hashtable();
			hashtable22.Add("x", 6.15f);
			hashtable22.Add("y", -0.101f);
			hashtable22.Add("easetype", iTween.EaseType.linear);
			hashtable22.Add("islocal", true);
			hashtable22.Add("time", 2f);
			iTween.MoveTo(GameObject.Find("handi-cap"), hashtable22);
			GameObject.Find("Steam").GetComponent<ParticleSystem>().Play();
			// Enables the pot's own drag target for the tray, matched by the same trailing-space
			// name.
			GameObject.Find("speghetti_handi ").GetComponent<BoxCollider>().enabled = true;
			// Turning off this collider ends all further ingredient drops into the pot.
			GetComponent<BoxCollider>().enabled = false;
			hand2.SetActive(value: true);
		}
	}
}
