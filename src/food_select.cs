/*
 * Drives the food category menu. On start it sets the tk2d camera to stretch, shows a banner ad,
 * unlocks plates from saved PlayerPrefs and slides a callout in and out. Each category handler
 * records its choice in the static Scene_vlue (1 to 5), enlarges and centres the chosen plate, and
 * pushes the other plates off screen. After 1.7 seconds it loads LoadingScene with scene number 9.
 * That number is the same for every category, so only Scene_vlue and the PlayerPrefs flag written
 * by the first two handlers tell the choices apart.
 */
using System.Collections;
using UnityEngine;

public class food_select : MonoBehaviour
{
	private void Start()
	{
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;

        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopLeft);
        GameManager.Instance.istrue_street_maker = true;

		// Cleared to 0 so that a static value left from an earlier visit does not carry into this
		// menu.
		Scene_vlue = 0;
		Unlock();
		StartCoroutine(Wait_Callout(1f));
	}

    public ParticleSystem hit;
    public GameObject callout;
    /// <summary>
    /// Static, so it keeps its value across the scene load. 0 means no choice, 1 fast food, 2 ice
    /// cream, 3 pizza, 4 traditional, 5 barbecue.
    /// </summary>
    public static int Scene_vlue = 0;
    public GameObject fastfood_plate;
    public GameObject icCream_plate;
    public GameObject pizza_plate;
    public GameObject Traditional_plate;
    public GameObject barbQ_plate;
    public GameObject ic_lock;
    public GameObject pizza_lock;

    public GameObject ic_animate;
    public GameObject pizza_animate;
    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so each extra plate stays locked until its
    /// key has been saved as exactly 2. The two checks are independent, so pizza can unlock without
    /// ice cream.
    /// </summary>
    private void Unlock()
    {
        if (PlayerPrefs.GetInt("fastfood") == 2)
        {
            ic_lock.SetActive(false);
            ic_animate.SetActive(true);
            icCream_plate.GetComponent<BoxCollider>().enabled = true;
        }
        if (PlayerPrefs.GetInt("iccreamlock") == 2)
        {
            pizza_animate.SetActive(true);
            pizza_lock.SetActive(false);
            pizza_plate.GetComponent<BoxCollider>().enabled = true;
        }
    }
    /// <summary>
    /// The 1.5-second pause covers the 1-second entry tween plus half a second on screen before the
    /// callout bounces away.
    /// </summary>
    private IEnumerator Wait_Callout(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		iTween.MoveTo(callout, iTween.Hash("x", -0.24f, "y", 1.09, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "time", 1f));
		GameObject.Find("food_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(callout, iTween.Hash("x", 10f, "y", 1.09, "islocal", true, "easetype", iTween.EaseType.easeInBounce, "time", 1f));
	}

	
	private void Update()
	{
	}

	
	public void fast_fun()
	{
		PlayerPrefs.SetInt("fast", 1);
		Scene_vlue = 1;
		hit.gameObject.transform.position = fastfood_plate.transform.position;
		hit.Play();
		iTween.ScaleTo(fastfood_plate, iTween.Hash("x", 3f, "y", 3f, "time", 1f));
		iTween.MoveTo(fastfood_plate, iTween.Hash("x", -1.68f, "y", -0.5f, "islocal", true, "time", 1f));
		iTween.MoveTo(icCream_plate, iTween.Hash("x", 9f, "time", 1f));
		iTween.MoveTo(pizza_plate, iTween.Hash("x", 9f, "time", 1f));
		iTween.MoveTo(Traditional_plate, iTween.Hash("x", -9f, "time", 1f));
		iTween.MoveTo(barbQ_plate, iTween.Hash("x", 9f, "time", 1f));
		// The 1.7-second delay lets the 1-second scale and move tweens finish before the level
		// changes.
		StartCoroutine(load_scene(1.7f));
	}

	
	public void iceCream_fun()
	{
		PlayerPrefs.SetInt("iccream", 1);
		Scene_vlue = 2;
		hit.gameObject.transform.position = icCream_plate.transform.position;
		hit.Play();
		iTween.ScaleTo(icCream_plate, iTween.Hash("x", 3f, "y", 3f, "time", 1f));
		iTween.MoveTo(icCream_plate, iTween.Hash("x", -1.68f, "y", -0.5f, "islocal", true, "time", 1f));
		iTween.MoveTo(fastfood_plate, iTween.Hash("x", -9f, "time", 1f));
		iTween.MoveTo(pizza_plate, iTween.Hash("x", 9f, "time", 1f));
		iTween.MoveTo(Traditional_plate, iTween.Hash("x", -9f, "time", 1f));
		iTween.MoveTo(barbQ_plate, iTween.Hash("x", 9f, "time", 1f));
		StartCoroutine(load_scene(1.7f));
	}


    /// <summary>
    /// Unlike the first two handlers, this one and the two below write no PlayerPrefs flag.
    /// </summary>
    public void pizza_fun()
    {
        
        Scene_vlue = 3;
        hit.gameObject.transform.position = pizza_plate.transform.position;
        hit.Play();
        iTween.ScaleTo(pizza_plate, iTween.Hash("x", 3f, "y", 3f, "time", 1f));
        iTween.MoveTo(pizza_plate, iTween.Hash("x", -1.68f, "y", -0.5f, "islocal", true, "time", 1f));
        iTween.MoveTo(fastfood_plate, iTween.Hash("x", -9f, "time", 1f));
        iTween.MoveTo(icCream_plate, iTween.Hash("x", -9f, "time", 1f));
        iTween.MoveTo(Traditional_plate, iTween.Hash("x", -9f, "time", 1f));
        iTween.MoveTo(barbQ_plate, iTween.Hash("x", 9f, "time", 1f));
        StartCoroutine(load_scene(1.7f));
    }


    public void Traditional_Fun()
    {

        Scene_vlue = 4;
        hit.gameObject.transform.position = Traditional_plate.transform.position;
        hit.Play();
        iTween.ScaleTo(Traditional_plate, iTween.Hash("x", 3f, "y", 3f, "time", 1f));
        iTween.MoveTo(Traditional_plate, iTween.Hash("x", -1.68f, "y", -0.5f, "islocal", true, "time", 1f));
        iTween.MoveTo(fastfood_plate, iTween.Hash("x", -9f, "time", 1f));
        iTween.MoveTo(pizza_plate, iTween.Hash("x", 9f, "time", 1f));
        iTween.MoveTo(icCream_plate, iTween.Hash("x", -9f, "time", 1f));
        iTween.MoveTo(barbQ_plate, iTween.Hash("x", 9f, "time", 1f));
        StartCoroutine(load_scene(1.7f));
    }


    public void barB_fun()
    {

        Scene_vlue = 5;
        hit.gameObject.transform.position = barbQ_plate.transform.position;
        hit.Play();
        iTween.ScaleTo(barbQ_plate, iTween.Hash("x", 3f, "y", 3f, "time", 1f));
        iTween.MoveTo(barbQ_plate, iTween.Hash("x", -1.68f, "y", -0.5f, "islocal", true, "time", 1f));
        iTween.MoveTo(fastfood_plate, iTween.Hash("x", -9f, "time", 1f));
        iTween.MoveTo(pizza_plate, iTween.Hash("x", 9f, "time", 1f));
        iTween.MoveTo(Traditional_plate, iTween.Hash("x", -9f, "time", 1f));
        iTween.MoveTo(icCream_plate, iTween.Hash("x", 9f, "time", 1f));
        StartCoroutine(load_scene(1.7f));
    }
	private IEnumerator load_scene(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		LoadingScene.SceneNumber = 9;
		Application.LoadLevel("LoadingScene");
	}

	
	/// <summary>
	/// Goes to scene number 7 through LoadingScene straight away, with no tween and no change to
	/// Scene_vlue.
	/// </summary>
	public void home_sellction()
	{
		LoadingScene.SceneNumber = 7;
		Application.LoadLevel("LoadingScene");
	}
}
