/*
 * Drives the spaghetti cooking pot: each ingredient bowl that enters its trigger starts a timed
 * coroutine, and the bowl's name picks the branch. Every ingredient branch follows one pattern:
 * hit effect, hide the hint hand, strip the bowl's Drag_Street_food_maker, snap it over the pot,
 * tilt it, pour particles, reveal that ingredient's layer, tilt back and move the bowl aside, then
 * enable the next bowl's collider and show the hint again. The order runs onion, tomato, capsicum,
 * then the spaghetti-specific masala, fish and noodles. The noodle branch closes the lid, swaps
 * the raw layers for the cooked one and enables the pot's collider for the serving tray.
 */
using System.Collections;

using System.Collections.Generic;

using UnityEngine;

public class Spigtti_HAndi : MonoBehaviour
{
	/// <summary>
	/// Ingredient layers inside the pot. Each is shown as its pour finishes, and all are hidden
	/// together when the noodles are done.
	/// </summary>
	public GameObject onion;

	public GameObject tomato;

	public GameObject capsium;

	public GameObject masala;

	public GameObject fish_masala;

	public GameObject nodels;

	public GameObject nodels_done;

	/// <summary>
	/// hand1 is the hint shown while waiting for the next ingredient. hand2 is shown only after
	/// cooking, and the tray script hides it again.
	/// </summary>
	public GameObject hand1;

	public GameObject hand2;

	public ParticleSystem hit;

	private void Start()
	{
	}

	/// <summary>
	/// Each entry starts its own coroutine, so a branch times only against its own waits and keeps
	/// running even if another bowl enters meanwhile.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.name == "bol_onion")
		{
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play();
			hand1.SetActive(false);
			// The component is destroyed, not disabled, so the bowl does not carry it again for
			// any later step.
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			// Every ingredient branch uses this fixed world position above the pot, so all pours
			// start from the same spot.
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
			// Waits out the 1 s tilt before the pour particles start. The layer appears 3 s into
			// the pour, and the stream stops 1 s after that.
			yield return new WaitForSeconds(1f);
			GameObject.Find("onion_part").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			onion.SetActive(true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("onion_part").GetComponent<ParticleSystem>().Stop();
			iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(other.gameObject, iTween.Hash("x", -2.63f, "y", 0.73f, "easetype", iTween.EaseType.linear, "time", 2f));
			// Unlocking the tomato bowl only at the end of the onion sequence keeps the
			// ingredients coming in this order.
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
			// Capsicum's branch does not unlock the masala here; the shift of the shared and
			// special groups below exposes the next ingredients.
			// Slides the shared ingredient group off to x = -4 so the spaghetti-specific ones can
			// slide in.
			iTween.MoveTo(GameObject.Find("common_spegti"), iTween.Hash("x", -4f, "easetype", iTween.EaseType.linear, "time", 2f));
			yield return new WaitForSeconds(2f);
			// Waits 2 s so the special group starts moving only after the shared group's 2 s slide
			// has ended.
			iTween.MoveTo(GameObject.Find("spegitti_special"), iTween.Hash("x", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			hand1.SetActive(true);
		}
		else if (other.name == "spegtti_masala")
		{
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play();
			hand1.SetActive(false);
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			GameObject.Find("spegti_masalapart").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			masala.SetActive(true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("spegti_masalapart").GetComponent<ParticleSystem>().Stop();
			iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
			// Unlike the first three branches, there is no wait between tilting back and moving,
			// so both tweens run together over the first second.
			iTween.MoveTo(other.gameObject, iTween.Hash("x", -3.93f, "y", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 2f));
			GameObject.Find("spegtti_fish").GetComponent<BoxCollider>().enabled = true;
			hand1.SetActive(true);
		}
		else if (other.name == "spegtti_fish")
		{
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play();
			hand1.SetActive(false);
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			GameObject.Find("fish_part").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			fish_masala.SetActive(true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("fish_part").GetComponent<ParticleSystem>().Stop();
			iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
			// The fish bowl moves to local x -4.6, y -1.23, while the noodles' collider is
			// unlocked at once rather than after the move.
			iTween.MoveTo(other.gameObject, iTween.Hash("x", -4.6f, "y", -1.23f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 2f));
			GameObject.Find("spegtti_nodels").GetComponent<BoxCollider>().enabled = true;
			hand1.SetActive(true);
		}
		else if (other.name == "spegtti_nodels")
		{
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play();
			hand1.SetActive(false);
			Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			GameObject.Find("nodels_part").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			nodels.SetActive(true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("nodels_part").GetComponent<ParticleSystem>().Stop();
			iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
			iTween.MoveTo(other.gameObject, iTween.Hash("x", -2.96f, "y", -0.05f, "easetype", iTween.EaseType.linear, "time", 2f));
			yield return new WaitForSeconds(1.5f);
			// The lid slides in 1.5 s after the bowl starts leaving. The following 5 s wait covers
			// its 2 s move plus time closed before the contents change.
			iTween.MoveTo(GameObject.Find("handi-cap"), iTween.Hash("x", 0.067f, "y", -0.101f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
			yield return new WaitForSeconds(5f);
			// All raw layers are hidden at once and replaced by the single cooked layer while the
			// lid covers the pot.
			masala.SetActive(false);
			tomato.SetActive(false);
			fish_masala.SetActive(false);
			capsium.SetActive(false);
			onion.SetActive(false);
			nodels.SetActive(false);
			nodels_done.SetActive(true);
			iTween.MoveTo(GameObject.Find("handi-cap"), iTween.Hash("x", 6.15f, "y", -0.101f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
			GameObject.Find("Steam").GetComponent<ParticleSystem>().Play();
			// The trailing-space name matches the one the tray script checks, so enabling this
			// collider is what lets the pot be served.
			GameObject.Find("speghetti_handi ").GetComponent<BoxCollider>().enabled = true;
			// Turning off this pot's own trigger stops further bowls from starting branches after
			// cooking ends.
			GetComponent<BoxCollider>().enabled = false;
			hand2.SetActive(true);
		}
	}
}
