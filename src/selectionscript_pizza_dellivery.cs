/*
 * Lets the player pick one of three pizzas and stores the pick as 1, 2 or 3 in
 * GameManager.Instance.slct_pizza_pizza_dellivery before going through LoadingScene with
 * SceneNumber 21; the topping scene branches on that value.
 */
using UnityEngine;

public class selectionscript_pizza_dellivery : MonoBehaviour {

	void Start ()
	{
			// Reset to 0, so no earlier pick survives until one of the buttons sets a new one.
			GameManager.Instance.slct_pizza_pizza_dellivery = 0;
			
		iTween.ScaleTo(GameObject.Find("weddingpizza"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
		iTween.ScaleTo(GameObject.Find("partypizza"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
		iTween.ScaleTo(GameObject.Find("bdaypizza"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void p_wedding()
	{
		GameObject.Find("s_next").GetComponent<AudioSource>().Play ();
		GameManager.Instance.slct_pizza_pizza_dellivery = 1;
		LoadingScene.SceneNumber = 21;
		Application.LoadLevel ("LoadingScene");
		ElneRexAds.Show_Interstatial();
	}
	public void p_party()
	{
		GameObject.Find("s_next").GetComponent<AudioSource>().Play ();
		Application.LoadLevel("mixingscene_pizza");
		GameManager.Instance.slct_pizza_pizza_dellivery = 2;
		LoadingScene.SceneNumber = 21;
		Application.LoadLevel ("LoadingScene");
		ElneRexAds.Show_Interstatial();
	}
	public void p_bday()
	{
		GameObject.Find("s_next").GetComponent<AudioSource>().Play ();
		Application.LoadLevel("mixingscene_pizza");
		GameManager.Instance.slct_pizza_pizza_dellivery = 3;
		LoadingScene.SceneNumber = 21;
		Application.LoadLevel ("LoadingScene");
		ElneRexAds.Show_Interstatial();
	}
	
	/// <summary>
	/// Leaves without choosing, so the selection stays at the 0 set in Start.
	/// </summary>
	public void home_sellction()
	{
		LoadingScene.SceneNumber = 7;
		Application.LoadLevel ("LoadingScene");
	}
}
