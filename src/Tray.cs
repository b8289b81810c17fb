/*
 * Serves the rice dish once "handi" enters the tray's trigger. Steam1 stops, the pot is fixed in
 * place, and raita, salid, chicken_piece and kabab_piece slide in one by one, each with a hit
 * burst. Two coroutines then start in parallel. wait_charc, after 2s, raises the GameManager
 * success counter and, while istrue_street_maker is set, swaps the visible character. Game_succes,
 * after 2.2s, plays fireworks and 5s later shows complete if the counter reads 2. indian_thal uses
 * the same counter and flag, so the two dishes count toward one total.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tray : MonoBehaviour
{
    public ParticleSystem hit;
    /// <summary>
    /// Indexed with the PlayerPrefs values character1 and character2 minus 1, so the stored values
    /// count from 1. wait_charc reads entries 0 to 4.
    /// </summary>
    public GameObject[] _Characters;
    public GameObject hand1, hand2,complete,health1,health2;
    // Start is called before the first frame update
    void Start()
    {
        
       // Logs the shared flag at startup. It decides whether the first serving swaps characters.
       print(GameManager.Instance.istrue_street_maker);
    }

    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.name == "handi")
        {

            GameObject.Find("steam1").GetComponent<ParticleSystem>().Stop();
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            hand2.SetActive(false);
            Destroy(GameObject.Find("handi").GetComponent<Drag_Street_food_maker>());
            // The pot is placed in its parent's local space, unlike Open_Handi's world-space pour
            // point.
            other.gameObject.transform.localPosition = new Vector3(3.21f, 1.627f, 0.090478f);

            yield return new WaitForSeconds(1f);
            // Each garnish slides over 1s. The 0.9s wait fires the burst just before it lands, and
            // then a 1s pause comes before the next one.
            iTween.MoveTo(GameObject.Find("raita"), iTween.Hash("x", -0.8920619f, "y", 0.33f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(0.9f);
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("salid"), iTween.Hash("x", -0.7294652f, "y", -0.1803492f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(0.9f);
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("chicken_piece"), iTween.Hash("x", 0.34f, "y", 0.34f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(0.9f);
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("kabab_piece"), iTween.Hash("x", -0.07f, "y", 0.29f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(0.9f);
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            // Game_succes starts 0.2s after wait_charc, so the counter is already raised when
            // Game_succes checks it 5s later.
            StartCoroutine(wait_charc(2f));
            StartCoroutine(Game_succes(2.2f));

        }

    }

    IEnumerator Game_succes(float WaitTime)
    {
      yield return new WaitForSeconds(WaitTime);
      GameObject.Find("firworks").GetComponent<ParticleSystem>().Play();
      yield return new WaitForSeconds(5f);
      // Worked case: the first dish served takes the counter from 0 to 1, and nothing is shown.
      // The second, from either plate, takes it to 2, so complete appears and the counter resets
      // to 0.
      if( GameManager.Instance.deal_success_street_maker==2)
      {
          complete.SetActive(true);
          GameManager.Instance.deal_success_street_maker = 0;
          

      }
    }
    IEnumerator wait_charc(float WaitTime)
    {

        yield return new WaitForSeconds(WaitTime);
        // This plate raises the counter 2s after serving, while indian_thal raises it as soon as
        // the bread arrives.
        GameManager.Instance.deal_success_street_maker++;
        if (GameManager.Instance.istrue_street_maker == true)
        {
     
            // Clearing the flag makes the swap happen once. A later wait_charc, here or in
            // indian_thal, skips this block.
            GameManager.Instance.istrue_street_maker = false;
            // Example: character1 = 2 and character2 = 4 hide _Characters[1] and show
            // _Characters[3]. A stored 0 gives index -1 and throws IndexOutOfRangeException.
            _Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(false);
            _Characters[PlayerPrefs.GetInt("character2") - 1].SetActive(true);
            Tradionional_character.item_num++;
            GameObject.Find("character").GetComponent<Tradionional_character>().Generic_Method();
            health1.SetActive(false);
            health2.SetActive(true);
                print(GameManager.Instance.deal_success_street_maker);
            hand1.SetActive(true); 
        // The checks run in index order, and the first active entry picks the target y, but the
        // entry moved is always character2's. For example, with only _Characters[3] active it
        // moves to local (1.69, 0.89). If none of entries 0 to 4 is active, nothing moves.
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
            // Entry 4 is the only one given a different x, 2.5.
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 2.5f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        }
        
    }

}
