/*
 * Runs a dough-rolling step. Start slides mball and then rolling into place and makes rolling
 * draggable. doughcall starts a fixed 9-second timer that ends the rolling and brings in next. The
 * scene then moves to scene 34 through LoadingScene, either from nextbutton or when the
 * PlayerPrefs key "load" becomes 1.
 */
using System.Collections;
using UnityEngine;

public class doughscript_fast_food : MonoBehaviour
{
	public ParticleSystem p_system;

	public AudioSource cmp;

	private void Start()
	{
		// Clears "load" so that a 1 left over from before cannot make Update leave the scene at
		// once.
		PlayerPrefs.SetInt("load", 0);
		iTween.MoveTo(GameObject.Find("mball"), iTween.Hash("x", -2.31f, "y", -1.97f, "time", 1f, "oncomplete", "moverolling", "OnCompleteTarget", gameObject));
		GameObject.Find("rolling").GetComponent<BoxCollider>().enabled = false;
		iTween.ScaleTo(GameObject.Find("dough"), iTween.Hash("scale", new Vector3(0f, 0f, 1f), "time", 1f));
	}

	private void Update()
	{
		// Polled every frame. The key is reset before loading so the switch is requested only
		// once.
		if (PlayerPrefs.GetInt("load") == 1)
		{
			PlayerPrefs.SetInt("load", 0);
			LoadingScene.SceneNumber = 34;
			Application.LoadLevel("LoadingScene");
		}
	}

	private IEnumerator moverolling()
	{
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo(GameObject.Find("rolling"), iTween.Hash("x", -2.31f, "y", -1.97f, "time", 1f, "oncomplete", "dragrolling", "OnCompleteTarget", gameObject));
	}

	private IEnumerator dragrolling()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("rolling").AddComponent<Drag_fast_food>();
		GameObject.Find("rolling").GetComponent<BoxCollider>().enabled = true;
	}

	public void doughcall()
	{
		StartCoroutine("doughwork");
	}

	/// <summary>
	/// The dough grows from scale 0 to 1 only after 9 s, when the drag component is removed,
	/// whatever the drag did.
	/// </summary>
	private IEnumerator doughwork()
	{
		yield return new WaitForSeconds(9f);
		Destroy(GameObject.Find("rolling").GetComponent<Drag_fast_food>());
		GameObject.Find("s_pizza").GetComponent<AudioSource>().Stop();
		iTween.ScaleTo(GameObject.Find("dough"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("rolling"), iTween.Hash("x", -8f, "time", 1f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.42f, "y", -2.52f, "time", 1f));
		p_system.Play();
		cmp.Play();
	}

	public void nextbutton()
	{
		// GetChild(1) needs this object to have at least two children.
		gameObject.transform.GetChild(1).gameObject.SetActive(true);
		GameObject.Find("c_next").GetComponent<AudioSource>().Play();
		LoadingScene.SceneNumber = 34;
		Application.LoadLevel("LoadingScene");
		ElneRexAds.Show_Interstatial();
	}
}
