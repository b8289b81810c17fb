/*
 * Drives a sushi tray through trigger contacts. When sushi_final arrives, the trigger coroutine
 * fixes it in place, slides the leaf, cucumber, tomato and onion onto it one at a time with a hit
 * burst after each, then swaps the rice for the outer wrap. Each of sushi1, sushi2 and sushi3 adds
 * to the static count and starts wait_charc and Game_succes. wait_charc closes the order at three
 * pieces and may bring in the second customer, while Game_succes shows complete after two closed
 * orders.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


public class Sushi_Tray : MonoBehaviour
{

    public GameObject sushiouter, rice;
    public GameObject[] _Characters;
    /// <summary>
    /// Pieces placed in the current order; it is static, so Start resets it to 0 when the scene
    /// begins.
    /// </summary>
    public static int value;
    public GameObject hand2;
    public GameObject indian_hand;
    public GameObject complete;
    public GameObject health1, health2;
    public ParticleSystem hit;
    public GameObject hand3;
    void Start()
    {
        print(GameManager.Instance.istrue_street_maker);
        value = 0;
    }
    /// <summary>
    /// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the waits below pause only this
    /// sequence.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "sushi_final")
        {

            GameObject.Find("steam2").GetComponent<ParticleSystem>().Stop();
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            hand2.SetActive(false);
            GameObject.Find("sushi_final").GetComponent<SpriteRenderer>().sortingOrder = 50;
            Destroy(GameObject.Find("sushi_final").GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.localPosition = new Vector3(2.26f, -0.63f, 0.090478f);
            // Each filling step waits 1 s, starts a 1 s tween, and plays the burst 0.9 s later.
            // The four steps take about 7.6 s in all.
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("sushi_leaf"), iTween.Hash("x", -0.61, "y", 0.13, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(.9f);
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("sushi_cucam"), iTween.Hash("x", -0.814, "y", -0.227, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(.9f);
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("sushi_tomato"), iTween.Hash("x", -0.176, "y", -0.159, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(.9f);
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("sushi_onion"), iTween.Hash("x", -0.423, "y", -0.278, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(.9f);
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            rice.SetActive(false);
            sushiouter.SetActive(true);
            hand3.SetActive(true);
        }
        else if (other.name == "sushi1")
        {
            // The count rises before the timers start, so pieces placed within 2 s of each other
            // are all counted when wait_charc checks.
            value = value + 1;
            StartCoroutine(wait_charc(2f));
            Destroy(GameObject.Find("sushi1").GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.localPosition = new Vector3(6.7f, -0.29f, 0f);
            StartCoroutine(Game_succes(2.2f));
        }
        else if (other.name == "sushi2")
        {
            value = value + 1;
            StartCoroutine(wait_charc(2f));
            Destroy(GameObject.Find("sushi2").GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.localPosition = new Vector3(6.43f, 0.24f, 0f);
            StartCoroutine(Game_succes(2.2f));
        }
        else if (other.name == "sushi3")
        {

            value = value + 1;
            StartCoroutine(wait_charc(2f));
            Destroy(GameObject.Find("sushi3").GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.localPosition = new Vector3(6.43f, .58f, 0f);
            StartCoroutine(Game_succes(2.2f));
        }


    }
    /// <summary>
    /// Every placed piece starts its own Game_succes, so the fireworks replay once per piece. The
    /// complete check runs 7.2 s after that piece, after wait_charc (2 s) has already updated the
    /// counter.
    /// </summary>
    IEnumerator Game_succes(float WaitTime)
    {

        yield return new WaitForSeconds(WaitTime);
        GameObject.Find("firworks").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(5f);
        // The first closed order raises the counter to 1 and only brings in the next customer. The
        // second raises it to 2, shows complete and resets it.
        if (GameManager.Instance.deal_success_street_maker == 2)
        {
            complete.SetActive(true);
            GameManager.Instance.deal_success_street_maker = 0;
        }

    }

    /// <summary>
    /// The first coroutine to find value at 3 resets it to 0. Later coroutines from the same order
    /// then find a lower count and do nothing.
    /// </summary>
    IEnumerator wait_charc(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        print(GameManager.Instance.deal_success_street_maker);
        if (value == 3)
        {
            hand3.SetActive(false);
            GameManager.Instance.deal_success_street_maker++;
            value = 0;
            // The flag is cleared here, so the switch to the second customer happens once while it
            // stays false.
            if (GameManager.Instance.istrue_street_maker == true)
            {
                GameManager.Instance.istrue_street_maker = false;
                // Stored character indices are 1-based: a stored 3 selects _Characters[2].
                _Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(false);
                _Characters[PlayerPrefs.GetInt("character2") - 1].SetActive(true);
                // Advancing the shared counter before Generic_Method shows the next item. For
                // example, item_num 1 becomes 2 and item[1] appears.
                Tradionional_character.item_num++;
                GameObject.Find("character").GetComponent<Tradionional_character>().Generic_Method();
                health1.SetActive(false); health2.SetActive(true);
                indian_hand.SetActive(true);
                // The lowest active index picks the target height. For example, with only
                // _Characters[1] active, the customer slides to y -0.73.
                if (_Characters[0].activeInHierarchy == true)
                {
                    iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 1.69f, "y", 1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
                }
                else if (_Characters[1].activeInHierarchy == true)
                {
                    iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 1.69f, "y", -.73, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
                }
                else if (_Characters[2].activeInHierarchy == true)
                {
                    iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 1.69f, "y", 0.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
                }
                else if (_Characters[3].activeInHierarchy == true)
                {
                    iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 1.69f, "y", 0.89f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
                }
                else if (_Characters[4].activeInHierarchy == true)
                {
                    iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 2.5f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
                }
            }
        }

    }
}
