/*
 * Runs the hand-over of a finished dish to the waiting customer. When an object tagged "cone"
 * enters this trigger, OnTriggerEnter plays the hit effect, hides the deliver_hand hint and starts
 * wait_charc. The static istrue flag decides what that coroutine does. On the first delivery the
 * first chosen character walks off, the second takes its place, FastFood_Character.Generic_Method
 * advances to the next order and istrue is cleared. On the next delivery fireworks play and
 * game_success appears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Deliver_fastfood : MonoBehaviour
{
    public GameObject frying, hand1, game_success, health1, health2;
    public GameObject[] _Characters;
    /// <summary>
    /// Static, so it keeps its value across scene loads. Start sets it back to true so each run of
    /// the scene begins with the first customer.
    /// </summary>
    public static bool istrue;
    public ParticleSystem hit;
    // Use this for initialization
    void Start()
    {
        istrue = true;
        GameObject.Find("character").GetComponent<FastFood_Character>().Generic_Method();
    }
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.tag == "cone")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            GameObject.Find("deliver_hand").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            StartCoroutine(wait_charc(2f));
            // The PlayerPrefs keys are 1-based, so a stored 3 selects _Characters[2]. wait_charc
            // deactivates this object, so on a later delivery the dish moves only if that
            // character is still active.
            if (_Characters[PlayerPrefs.GetInt("character1") - 1].activeInHierarchy  )
            {
                
                yield return new WaitForSeconds(2f);
                iTween.MoveTo(other.gameObject, iTween.Hash("x", 7f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.5f));          
               
            }
        }
    }
    IEnumerator wait_charc(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        if (!istrue)
        {
            GameObject.Find("firworks").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(5f);
            game_success.SetActive(true);
        }
        if (istrue)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 7f , "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.5f));

            // The 1.8 s wait outlasts the 1.5 s walk-off tween, so the first character is hidden
            // only after it has finished leaving.
            yield return new WaitForSeconds(1.8f);

            _Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(false);
            _Characters[PlayerPrefs.GetInt("character2") - 1].SetActive(true);
            GameObject.Find("character").GetComponent<FastFood_Character>().Generic_Method();
            print(FastFood_Character.item_num);
            health1.SetActive(false);
            health2.SetActive(true);
            frying.GetComponent<BoxCollider>().enabled = true;
            hand1.SetActive(true);
            // The first active entry among indices 0 to 4 picks the seat. For example, character2
            // = 3 with no lower entry active lands on local (1.69, 0.36), the same seats
            // FastFood_Character.Start uses.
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
                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 0.54f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));

            }  
            // Cleared last, so the next delivery takes the fireworks and game_success path
            // instead.
            istrue = false;

        }
    }
    
}
