using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the active customer and that customer's order callout, chosen by the static item_num.
/// </summary>
public class FastFood_Character : MonoBehaviour
{
    public  GameObject[] _Characters, item, callout, clip;
    /// <summary>
    /// Static and shared with Deliver_fastfood; after the seventh item it starts again at 1.
    /// </summary>
    public static int item_num = 0;
    // Use this for initialization
    void Start()
    {
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomLeft);
        _Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(true);
        // Only the character1 slot was activated, so the first active slot in this chain gives its
        // target position.
        if (_Characters[0].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 1.69f, "y", 1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));

        }
        else if (_Characters[1].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 1.69f, "y", -0.73, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));

        }
        else if (_Characters[2].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 1.69f, "y", 0.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));

        }
        else if (_Characters[3].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 1.69f, "y", 0.89f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));

        }
        else if (_Characters[4].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 0.54f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));

        }
    }

    /// <summary>
    /// Each call moves to the next item: it hides every item, then, for example with item_num 2,
    /// shows item 1 and plays clip 1.
    /// </summary>
    public void Generic_Method()
    {
       
        // Wraps before the increment, so item_num stays 7 while the seventh callout reads it.
        if (item_num == 7)
        {
            item_num = 0;
        }
        item_num++;
        for (int a = 0; a < item.Length; a++)
        {
           
            
            item[a].SetActive(false);
        }
        // item and clip must each hold at least 7 entries, because item_num reaches 7.
        item[item_num - 1].SetActive(true);
        clip[item_num - 1].GetComponent<AudioSource>().Play();
        StartCoroutine(wait_callout(0.1f));
    }
    IEnumerator wait_callout(float WaitTime)
    {
        // This order's own callout, read before the waits, so a later order does not change it.
        GameObject own = callout[item_num - 1];
        yield return new WaitForSeconds(WaitTime);
        iTween.ScaleTo(own, iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 1f));
        yield return new WaitForSeconds(4f);
        own.SetActive(false);
    }
}
