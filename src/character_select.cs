/*
 * Lets the player choose two customers before the game scene. Start shows a banner and, after 0.5
 * s, slides the callout in with a sound and out again 1.5 s later. The left and right buttons
 * scroll cam while held and stop it on release. charct_fun stores the first pick as character1 and
 * the second as character2, then loads Long_bg 1 s after the second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class character_select : MonoBehaviour
{
    public GameObject callout, cam;
    public GameObject[] character;
    /// <summary>
    /// Counts from 1. It is 1 before any pick and 2 after the first, and the second pick takes it
    /// to 3.
    /// </summary>
    int _CharacterCount = 1;

    // Use this for initialization
    void Start()
    {
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopCcenter);
        StartCoroutine(wait_calout(0.5f));
    }

    IEnumerator wait_calout(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);

        iTween.MoveTo(callout, iTween.Hash("x", -0.23f, "y", 1.14f, "islocal", true, "easetype", iTween.EaseType.easeInBounce, "time", 1f));
        GameObject.Find("sound_character").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1.5f);
        iTween.MoveTo(callout, iTween.Hash("x", -10f, "y", 1.14f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1f));
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void left_down()
    {
        // Tweening by speed rather than time gives a steady scroll toward x 0 while the button is
        // held. Leftward speed is 2 and rightward is 0.5.
        iTween.MoveTo(cam, iTween.Hash("x", 0f, "islocal", true, "easetype", iTween.EaseType.linear, "speed", 2f));
    }
    public void left_up()
    {
        // Stopping the tween on release leaves cam wherever it had reached.
        iTween.Stop(cam);
    }
    public void right_down()
    {
        iTween.MoveTo(cam, iTween.Hash("x", 9.2f, "islocal", true, "easetype", iTween.EaseType.linear, "speed", .5f));
    }
    public void right_up()
    {
        iTween.Stop(cam);
    }
    /// <summary>
    /// characterNumber is 1-based and indexes character[characterNumber-1]; 0 or a value above the
    /// array length throws.
    /// </summary>
    public void charct_fun(int characterNumber)
    {
        if (_CharacterCount == 1)
        {
            PlayerPrefs.SetInt("character1", characterNumber);
            // Each pick increments, so taps after the second pick do nothing.
            _CharacterCount++;
            character[characterNumber-1].GetComponent<Animator>().enabled = false;
            character[characterNumber-1].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            // The chosen character's collider is disabled, so the same character cannot also
            // become the second pick.
            character[characterNumber-1].GetComponent<BoxCollider>().enabled = false;
        }
        else if (_CharacterCount == 2)
        {
            PlayerPrefs.SetInt("character2", characterNumber);
            _CharacterCount++;
            character[characterNumber-1].GetComponent<Animator>().enabled = false;
            character[characterNumber-1].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            character[characterNumber-1].GetComponent<BoxCollider>().enabled = false;
            // The 1 s delay lets the second pick's enlarged pose show before Long_bg loads.
            StartCoroutine(wait_long(1f));
        }

    }
    IEnumerator wait_long(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        Application.LoadLevel("Long_bg");
    }
}
