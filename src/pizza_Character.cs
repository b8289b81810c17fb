/*
 * Drives the customer and the order prompt. Start stretches the tk2d camera to fit and shows a
 * bottom-left banner. It then activates the customer chosen by PlayerPrefs key character1 and
 * tweens it to a slot-specific spot. Generic_Method, called by Tray_pizza at start and after the
 * first delivery, cycles the order through three items, showing the matching one and playing its
 * sound. wait_callout then pops the matching speech callout for four seconds.
 */
using UnityEngine;
using System.Collections;

public class pizza_Character : MonoBehaviour {
    /// <summary>
    /// Static, so the order position persists across scene loads; it counts 1..3, and the call
    /// after order 3 starts again at 1.
    /// </summary>
    public static int item_num = 0;
    /// <summary>
    /// Indexed by the 1-based PlayerPrefs character number minus one; this script and Tray_pizza
    /// test indices 0 to 4.
    /// </summary>
    public GameObject[] _Characters;
    public GameObject[] item;
    public GameObject[] callout;
	// Use this for initialization

	void Start () {
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomLeft);
        // character1 must hold a value from 1 to the array length; for example, 2 activates
        // _Characters[1].
        _Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(true);


        // The first active slot, tested in order 0 to 4, chooses the destination, while the object
        // moved is always character1's; for example, slot 1 goes to y -0.73.
        if (_Characters[0].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1],
            iTween.Hash("x", 1.69f, "y", 1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        else if (_Characters[1].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1],
                         iTween.Hash("x", 1.69f, "y", -0.73, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        else if (_Characters[2].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1],
                         iTween.Hash("x", 1.69f, "y", 0.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        else if (_Characters[3].activeInHierarchy)
        {

            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1],
                         iTween.Hash("x", 1.69f, "y", 0.89f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }

        else if (_Characters[4].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1],
                         iTween.Hash("x", 0.97f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
    }

    public void Generic_Method()
	{
        // Each call advances to the next order; it wraps before the increment, so item_num stays 3
        // while the third callout reads it.
        if (item_num == 3)
        {
            item_num = 0;
        }
        // Because item_num is static, a fresh session's first two calls give orders 1 and 2, and
        // the next two give 3 and then 1.
        item_num++;
		if (item_num == 1)
		{
            item[0].SetActive(true);
            item[1].SetActive(false);
            item[2].SetActive(false);
            GameObject.Find("mushroom_sound").GetComponent<AudioSource>().Play();
            StartCoroutine(wait_callout(0.1f));
        }
        else if (item_num == 2)
        {
            item[0].SetActive(false);
            item[1].SetActive(true);
            item[2].SetActive(false);
            GameObject.Find("margherita_sound").GetComponent<AudioSource>().Play();
            StartCoroutine(wait_callout(0.1f));
        }
        else if (item_num == 3)
        {
            item[0].SetActive(false);
            item[1].SetActive(false);
            item[2].SetActive(true);
            GameObject.Find("pepperoni_sound").GetComponent<AudioSource>().Play();
            StartCoroutine(wait_callout(0.1f));
        }
    }

    /// <summary>
    /// Reads item_num after the delay rather than when started, so if another order is set within
    /// 0.1 s, that order's callout is shown instead.
    /// </summary>
    IEnumerator wait_callout(float WaitTime)
    {
		yield return new WaitForSeconds(WaitTime);
        if (item_num == 1)
		{
            // Grows the callout to full x and y scale over 1 s, then hides it 4 s after the tween
            // starts.
            iTween.ScaleTo(callout[0], iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 1f));
          
            yield return new WaitForSeconds(4f);
            callout[0].SetActive(false);
        }
        else if (item_num == 2)
        {
            iTween.ScaleTo(callout[1], iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(4f);
            callout[1].SetActive(false);
        }
        else if (item_num == 3)
        {
            iTween.ScaleTo(callout[2], iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(4f);
            callout[2].SetActive(false);
        }
    }
}
