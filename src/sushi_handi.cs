/*
 * Drives the sushi cooking pot with the same name-chosen coroutine pattern as the spaghetti pot.
 * The onion, tomato and capsicum bowls are poured in turn, each unlocking the next bowl's
 * collider, then the shared group slides out and the sushi group slides in. The rice pour closes
 * the lid, swaps the raw layers for the cooked rice and unlocks sushi_final for the next stage.
 */
using System.Collections;

using System.Collections.Generic;

using UnityEngine;

public class sushi_handi : MonoBehaviour
{
	/// <summary>
	/// Layers are shown in the pot as each pour finishes. All four raw ones are hidden together
	/// when rice_done appears.
	/// </summary>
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
	/// Unity starts this as a coroutine on each trigger entry. The bowl's name selects the branch,
	/// and names matching none do nothing.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.name == "bol_onion")
		{
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play();
			hand1.SetActive(false);
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			// Every bowl is snapped to this world position and tilted to -40 degrees on z over 1 s
			// before its particles start.
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			GameObject.Find("onion_part").GetComponent<ParticleSystem>().Play();
			// The ingredient layer appears after 3 s of pouring. The particles stop 1 s later,
			// then the bowl tilts back over 1 s.
			yield return new WaitForSeconds(3f);
			onion.SetActive(true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("onion_part").GetComponent<ParticleSystem>().Stop();
			iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(other.gameObject, iTween.Hash("x", -2.63f, "y", 0.73f, "easetype", iTween.EaseType.linear, "time", 2f));
			GameObject.Find("bol_tomato").GetComponent<BoxCollider>().enabled = true;
			hand1.SetActive(true);
		}
		else if (other.name == "bol_tomato")
		{
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play();
			hand1.SetActive(false);
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			GameObject.Find("tomato_part").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			tomato.SetActive(true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("tomato_part").GetComponent<ParticleSystem>().Stop();
			iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(other.gameObject, iTween.Hash("x", -2.96f, "y", -0.05f, "easetype", iTween.EaseType.linear, "time", 2f));
			GameObject.Find("bol_capsium").GetComponent<BoxCollider>().enabled = true;
			hand1.SetActive(true);
		}
		else if (other.name == "bol_capsium")
		{
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play();
			hand1.SetActive(false);
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			GameObject.Find("capsium_part").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			capsium.SetActive(true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("capsium_part").GetComponent<ParticleSystem>().Stop();
			iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(other.gameObject, iTween.Hash("x", -3.33f, "y", -0.76f, "easetype", iTween.EaseType.linear, "time", 2f));
			yield return new WaitForSeconds(2f);
			// This branch enables no bowl collider; it only swaps which ingredient group is in
			// view, with the sushi group sliding to local x 0.01.
			iTween.MoveTo(GameObject.Find("common_sushi"), iTween.Hash("x", -4f, "easetype", iTween.EaseType.linear, "time", 2f));
			yield return new WaitForSeconds(2f);
			iTween.MoveTo(GameObject.Find("sushi_special"), iTween.Hash("x", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			hand1.SetActive(true);
		}
		else if (other.name == "sushi_rice")
		{
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play();
			hand1.SetActive(false);
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			GameObject.Find("sushi_risepart").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			rice.SetActive(true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("sushi_risepart").GetComponent<ParticleSystem>().Stop();
			iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
			// There is no wait between tilting back and moving, so the two tweens overlap.
			iTween.MoveTo(other.gameObject, iTween.Hash("x", -2.96f, "y", -0.05f, "easetype", iTween.EaseType.linear, "time", 2f));
			yield return new WaitForSeconds(1.5f);
			iTween.MoveTo(GameObject.Find("handi-cap"), iTween.Hash("x", 0.067f, "y", -0.101f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
			// The 5 s wait covers the lid's 2 s slide before the raw layers are swapped for
			// rice_done.
			yield return new WaitForSeconds(5f);
			tomato.SetActive(false);
			capsium.SetActive(false);
			onion.SetActive(false);
			rice.SetActive(false);
			rice_done.SetActive(true);
			iTween.MoveTo(GameObject.Find("handi-cap"), iTween.Hash("x", 6.15f, "y", -0.101f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
			// This pot plays steam2 and unlocks sushi_final, where the spaghetti pot plays Steam
			// and unlocks its own pot.
			GameObject.Find("steam2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("sushi_final").GetComponent<BoxCollider>().enabled = true;
			// Disabling the pot's own trigger stops further entries from starting branches once
			// the rice is cooked.
			GetComponent<BoxCollider>().enabled = false;
			hand2.SetActive(true);
		}
	}
}
