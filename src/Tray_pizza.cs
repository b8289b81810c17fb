/*
 * Handles serving the finished pizza on the tray across two customers. Start sets the shared
 * istrue flag to true and asks pizza_Character for the first order. A "scope"-tagged collider
 * touching the tray starts wait_charc two seconds later. The first delivery swaps to the second
 * customer, requests the next order and resets the tray and hints; the second plays fireworks and,
 * five seconds on, shows game_success.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Tray_pizza : MonoBehaviour
{
    public GameObject[] _Characters;
    public GameObject hand4;
    /// <summary>
    /// Static, so every instance shares it: true until the first delivery is handled, and set back
    /// to true by Start.
    /// </summary>
    public static bool istrue;
    public GameObject hand1;
    public GameObject game_success;
    public GameObject health1;
    public GameObject health2;
    public ParticleSystem hit;

    // Use this for initialization
    void Start()
    {
        istrue = true;
        GameObject.Find("character").GetComponent<pizza_Character>().Generic_Method();
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "scope")
		{
            GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            // With the drag component destroyed the player can no longer move the served object,
            // so it stays at the local position set below.
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.localPosition = new Vector3(2.38f, 0.53f, 0.078125f);
           
            hand4.SetActive(false);

            StartCoroutine(wait_charc(2f));
        }
    }


    IEnumerator wait_charc(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        // On the second delivery istrue is already false, and this branch leaves it false, so the
        // block below cannot also run in the same call.
        if (!istrue)
        {
            GameObject.Find("firworks").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(5f);
            game_success.SetActive(true);
        }
        if (istrue == true)
        {
            istrue = false;


            // Both PlayerPrefs values are 1-based slot numbers, so a stored 3 selects
            // _Characters[2].
            _Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(false);
            _Characters[PlayerPrefs.GetInt("character2") - 1].SetActive(true);

            GameObject.Find("character").GetComponent<pizza_Character>().Generic_Method();

            health1.SetActive(false);
            health2.SetActive(true);
            // Moves the tray back out to local x 5.65; the fry scripts tween it in to x 1.888644
            // for the next pizza.
            gameObject.transform.localPosition = new Vector3(5.65f, 0.4884109f, 0.02279816f);
            hand1.SetActive(true);

            // The first active slot, tested in order 0 to 4, picks the target height for
            // character2's object; for example, character2 = 4 with slots 0 to 2 inactive gives y
            // 0.89.
            if (_Characters[0].activeInHierarchy)
            {
                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1],
                iTween.Hash("x", 1.69f, "y", 1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            }
            else if (_Characters[1].activeInHierarchy)
            {
                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1],
                             iTween.Hash("x", 1.69f, "y", -0.73, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            }
            else if (_Characters[2].activeInHierarchy)
            {
                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1],
                             iTween.Hash("x", 1.69f, "y", 0.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            }
            else if (_Characters[3].activeInHierarchy)
            {

                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1],
                             iTween.Hash("x", 1.69f, "y", 0.89f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            }

            else if (_Characters[4].activeInHierarchy)
            {
                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1],
                             iTween.Hash("x", 2.5f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            }
        }
    }
}
