/*
 * Sets up the customer panel for each order. Start shows a banner ad, enables only the first hand
 * when the thali is active, advances the shared item_num, calls Generic_Method, and then slides
 * the stored first character in. Generic_Method shows the single item matching item_num (1 to 4),
 * plays that item's clip and starts wait_callout, which scales the matching callout up and hides
 * it four seconds later. Values of item_num outside 1 to 4 change nothing.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class Tradionional_character : MonoBehaviour
{
    public GameObject[] _Characters;
    public GameObject[] item;
    public GameObject[] callout;
    public GameObject thali;
    public GameObject[] hand;
    public GameObject[] clip;
    /// <summary>
    /// The static value is shared by every instance and survives scene loads. Start and the serving
    /// scripts (Tray, Spegitti_tray, Sushi_Tray, indian_thal) increment it before calling
    /// Generic_Method.
    /// </summary>
    public static int item_num = 0;

    void Start()
    {
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomLeft);
        if (thali.activeInHierarchy)
        {
            hand[0].SetActive(true);
            hand[1].SetActive(false);
            hand[2].SetActive(false);
        }
        // On a fresh scene with item_num at 0, this makes it 1, so item[0] and clip[0] are used.
        item_num++;
        Generic_Method();
        // The character is activated before the checks below, so its own index usually decides the
        // move, unless a lower index is also active.
        _Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(true);
        if (_Characters[0].activeInHierarchy == true)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 1.69f, "y", 1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        else if (_Characters[1].activeInHierarchy == true)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 1.69f, "y", -.73, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        else if (_Characters[2].activeInHierarchy == true)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 1.69f, "y", 0.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        else if (_Characters[3].activeInHierarchy == true)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 1.69f, "y", 0.89f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        else if (_Characters[4].activeInHierarchy == true)
        {
            // Index 4 ends at x 0.97 here, while the second-customer move in Sushi_Tray uses x 2.5
            // for the same slot.
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", .97f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
    }
    /// <summary>
    /// Exactly one of item[0..3] is left active, the one at item_num - 1. For example, item_num 3
    /// shows item[2] and plays clip[2].
    /// </summary>
    public void Generic_Method()
    {
        print(item_num);
        if (item_num == 1)
        {

            item[0].SetActive(true);
            item[1].SetActive(false);
            item[2].SetActive(false);
            item[3].SetActive(false);
            clip[0].GetComponent<AudioSource>().Play();
            StartCoroutine(wait_callout(.1f));
        }
        else if (item_num == 2)
        {
            item[0].SetActive(false);
            item[1].SetActive(true);
            item[2].SetActive(false);
            item[3].SetActive(false);
            clip[1].GetComponent<AudioSource>().Play();
            StartCoroutine(wait_callout(.1f));
        }
        else if (item_num == 3)
        {
            item[0].SetActive(false);
            item[1].SetActive(false);
            item[2].SetActive(true);
            item[3].SetActive(false);
            clip[2].GetComponent<AudioSource>().Play();
            StartCoroutine(wait_callout(.1f));
        }
        else if (item_num == 4)
        {
            item[0].SetActive(false);
            item[1].SetActive(false);
            item[2].SetActive(false);
            item[3].SetActive(true);
            clip[3].GetComponent<AudioSource>().Play();
            StartCoroutine(wait_callout(.1f));
        }
    }
    /// <summary>
    /// item_num is read after the 0.1 s delay, so the callout follows its value at that moment.
    /// Each callout scales to 1 over 1 s, stays 4 s from the tween start, and is then deactivated.
    /// </summary>
    IEnumerator wait_callout(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        if (item_num == 1)
        {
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
        else if (item_num == 4)
        {
            // The value wraps to 0 here, once read, so the next increment starts again at item 1.
            item_num = 0;
            iTween.ScaleTo(callout[3], iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(4f);
            callout[3].SetActive(false);
        }
    }
}
