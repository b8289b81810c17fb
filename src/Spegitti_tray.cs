/*
 * Plays the serving stage of the spaghetti dish when the finished pot enters this tray's trigger:
 * hit effects play, the two side dishes slide in, then two staggered coroutines start. wait_charc
 * (2 s) counts the serve in GameManager and, while istrue_street_maker is set, swaps in the next
 * customer. Game_succes (2.2 s) fires fireworks, and 5 s later it shows the completion object once
 * two serves are counted.
 */
using System.Collections;

using System.Collections.Generic;

using UnityEngine;

public class Spegitti_tray : MonoBehaviour
{
	public GameObject[] _Characters;

	public GameObject hand2;

	public GameObject hand1;

	public GameObject complete;

	public GameObject health1;

	public GameObject health2;

	public ParticleSystem hit;

	private void Start()
	{
		print(GameManager.Instance.istrue_street_maker);
	}

	/// <summary>
	/// Unity runs a trigger handler that returns IEnumerator as a coroutine, so the waits below
	/// pause only this sequence, not the frame.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other)
	{
		// The trailing space is part of the name. It matches the pot whose collider the handi
		// script enables once the noodles are cooked.
		if (other.name == "speghetti_handi ")
		{
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play();
			GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();
			hand2.SetActive(false);
			print("print");
			Destroy(GameObject.Find("speghetti_handi ").GetComponent<Drag_Street_food_maker>());
			other.gameObject.transform.localPosition = new Vector3(3.21f, 1.627f, 0.090478f);
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("spegiti_salid"), iTween.Hash("x", -0.8920619, "y", 0.33f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(0.9f);
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play();
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("spegiti_raita"), iTween.Hash("x", -0.72946525, "y", -0.18034923, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(0.9f);
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play();
			StartCoroutine(wait_charc(2f));
			StartCoroutine(Game_succes(2.2f));
		}
	}

	private IEnumerator Game_succes(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		GameObject.Find("firworks").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(5f);
		// This check runs 7.2 s after the serve, after wait_charc's increment at 2 s. The first
		// serve leaves the count at 1 and nothing shows; the second makes it 2, shows complete and
		// resets the count to 0.
		if (GameManager.Instance.deal_success_street_maker == 2)
		{
			complete.SetActive(true);
			GameManager.Instance.deal_success_street_maker = 0;
		}
	}

	private IEnumerator wait_charc(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		GameManager.Instance.deal_success_street_maker++;
		if (GameManager.Instance.istrue_street_maker)
		{
			GameManager.Instance.istrue_street_maker = false;
			// Stored character numbers are 1-based, so character1 = 3 hides _Characters[2].
			_Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(false);
			_Characters[PlayerPrefs.GetInt("character2") - 1].SetActive(true);
			Tradionional_character.item_num++;
			GameObject.Find("character").GetComponent<Tradionional_character>().Generic_Method();
			health1.SetActive(false);
			health2.SetActive(true);
			hand1.SetActive(true);
			// The target height comes from the first of indices 0 to 4 that is active after the
			// swap. With index 0 active, the new character moves to x 1.69, y 1.19.
			if (_Characters[0].activeInHierarchy)
			{
				iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 1.69f, "y", 1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			}
			else if (_Characters[1].activeInHierarchy)
			{
				iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 1.69f, "y", -0.73, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			}
			else if (_Characters[2].activeInHierarchy)
			{
				iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 1.69f, "y", 0.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			}
			else if (_Characters[3].activeInHierarchy)
			{
				iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 1.69f, "y", 0.89f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			}
			else if (_Characters[4].activeInHierarchy)
			{
				iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 2.5f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			}
		}
	}
}
