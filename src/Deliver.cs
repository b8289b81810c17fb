/*
 * Hands a finished cone to the waiting customer and moves a two-customer round forward. When a
 * collider tagged cone enters this trigger, the cone is fixed in place and parented to the active
 * character. After a delay, wait_move carries the cone off screen with that character. The static
 * istrue flag, reset to true in Start, decides what follows: the first delivery swaps in the
 * character stored under character2 and turns the btn colliders back on, while the second plays
 * fireworks and shows the success window. Wait_Callout runs at start and again for the second
 * customer.
 */
using UnityEngine;
using System.Collections;

public class Deliver : MonoBehaviour
{

    public GameObject deliver_hand;

    //get the child from character
    public GameObject[] _Characters;

    //chacking the game boll truth
    public static bool istrue;

    //Success window and health bar
    public GameObject game_success;
    /// <summary>
    /// Health bars swapped when the second customer arrives: health1 is hidden and health2 shown.
    /// </summary>
    public GameObject health1;
    public GameObject health2;

    //is the delivers sprite rander layour
    public GameObject deliver;

    //if deliver enable than play this partical
    public ParticleSystem hit;

    //it was gameobject callout is show that same character call the next character
    public GameObject callout;
  

    void Start()
    {
       
        // The field is static, so a value left from an earlier load of the scene would otherwise
        // carry over; true here means the next delivery is the first one.
        istrue = true;

        StartCoroutine(Wait_Callout(1.0f));
    }

    IEnumerator Wait_Callout(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);

       // The callout bounces in over 1 second and stays for 0.5 seconds, because the 1.5-second
       // wait below counts from the start of this tween. It then bounces out to local x 10.
       iTween.MoveTo(callout, iTween.Hash("x", -0.24f, "y", 1.09, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "time", 1.0f));
       // Needs an object named icecream_sound in the scene; otherwise Find returns null and
       // GetComponent throws.
       GameObject.Find("icecream_sound").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(1.5f);
        iTween.MoveTo(callout, iTween.Hash("x", 10f, "y", 1.09, "islocal", true, "easetype", iTween.EaseType.easeInBounce, "time", 1.0f));

    }    

    public void OnTriggerEnter(Collider other)
    {

        if (other.tag == "cone")
        {
            
            // The burst is placed at the deliver sprite, not at the incoming cone.
            hit.gameObject.transform.position = deliver.transform.position;
            hit.Play();

            deliver_hand.SetActive(false);

            // Sorting order -100 draws the plate, vanilaflayour and cone sprites behind the rest.
            // The delivered cone carries the cone tag itself, so it is included while active.
            foreach (GameObject go in GameObject.FindGameObjectsWithTag("plate"))
            {
                go.GetComponent<SpriteRenderer>().sortingOrder = -100;
            }

            foreach (GameObject go in GameObject.FindGameObjectsWithTag("vanilaflayour"))
            {
                go.GetComponent<SpriteRenderer>().sortingOrder = -100;
            }

            foreach (GameObject go in GameObject.FindGameObjectsWithTag("cone"))
            {
                go.GetComponent<SpriteRenderer>().sortingOrder = -100;
            }


            //remove the dragging funtion

            Destroy(other.GetComponent<Drag_Street_food_maker>());


            // chocolt object move to final stage frm ice cream machine

            other.transform.position = new Vector3(-1.8f, 0.43f, 0.03065777f);
            // Position and scale are set before parenting, and assigning transform.parent keeps
            // the world position, so the cone stays exactly where it was put.
            other.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);

            //taking the chile to the parent which is find character 
            if (_Characters[0].activeInHierarchy)
            {
                // Only the first active character in index order receives the cone. As its child,
                // the cone moves with it when wait_move tweens it off screen; if none of the five
                // is active, the cone stays unparented.
                other.gameObject.transform.parent = _Characters[0].transform;
            }
            else if (_Characters[1].activeInHierarchy)
            {
                other.gameObject.transform.parent = _Characters[1].transform;
            }
            else if (_Characters[2].activeInHierarchy)
            {
                other.gameObject.transform.parent = _Characters[2].transform;
            }
            else if (_Characters[3].activeInHierarchy)
            {
                other.gameObject.transform.parent = _Characters[3].transform;
            }
            else if (_Characters[4].activeInHierarchy)
            {
                other.gameObject.transform.parent = _Characters[4].transform;
            }
          
   

            // 0.8-second pause before the customer leaves.
            StartCoroutine(wait_move(0.8f));

        }

    }

    IEnumerator wait_move(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);



        //character is move according to istrue

        if (_Characters[0].activeInHierarchy)
        {
            // Slides the active customer over 1 second to local x -6.5099, off to the left, taking
            // the parented cone with it.
            iTween.MoveTo(_Characters[0], iTween.Hash("x", -6.5099f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
        }
        else if (_Characters[1].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[1], iTween.Hash("x", -6.5099f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
        }
        else if (_Characters[2].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[2], iTween.Hash("x", -6.5099f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
        }
        else if (_Characters[3].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[3], iTween.Hash("x", -6.5099f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
        }
        else if (_Characters[4].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[4], iTween.Hash("x", -6.5099f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
        }


        //logic is false the call game success window
        if (istrue == false)
        {
          
            // Second delivery, because the first one set istrue to false. Needs an object named
            // firworks with a ParticleSystem.
            GameObject.Find("firworks").GetComponent<ParticleSystem>().Play();

            yield return new WaitForSeconds(5.0f);
            // The success window appears 5 seconds after the fireworks start.
            game_success.SetActive(true);

        }

        // This check comes after the false check, so setting istrue to false below cannot also
        // reach the success branch in the same run; on the first delivery only this branch runs.
        if (istrue == true)
        {
            //if logic is true than the next Customor come

            istrue = false;

            // 1.5 seconds lets the 1-second exit tween finish before the old character is hidden.
            yield return new WaitForSeconds(1.5f);

            // PlayerPrefs character1 and character2 hold 1-based positions into _Characters, so
            // each must be 1 to 5; an absent key reads as 0 and gives index -1.
            _Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(false);

            _Characters[PlayerPrefs.GetInt("character2") - 1].SetActive(true);


            // The callout plays again for the new customer.
            StartCoroutine(Wait_Callout(1.0f));

            health1.SetActive(false);
            health2.SetActive(true);

            yield return new WaitForSeconds(0.3f);


            // After the swap, the first active entry in index order picks the target y, using the
            // same spots as Get_Character. For example, character2 = 3 activates index 2, which
            // moves to local (-1.69, 0.36); only index 4 uses x -2.5.
            if (_Characters[0].activeInHierarchy)
            {
                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", -1.69f, "y", 1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
            }
            else if (_Characters[1].activeInHierarchy)
            {
                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", -1.69f, "y", -0.730, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
            }
            else if (_Characters[2].activeInHierarchy)
            {
                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", -1.69f, "y", 0.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
            }
            else if (_Characters[3].activeInHierarchy)
            {
                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", -1.69f, "y", 0.89f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
            }
            else if (_Characters[4].activeInHierarchy)
            {
                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", -2.5f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
            }



            // Turns the btn colliders back on so a flavour can be chosen for the second customer;
            // Generic_fun switches them off when a flavour is picked.
            foreach (GameObject go in GameObject.FindGameObjectsWithTag("btn"))
            {
                go.GetComponent<BoxCollider>().enabled = true;
            }



        }
        

    }

    void home()
    {
        // Delays the scene change by one second through LoadScene.
        StartCoroutine(LoadScene(1.0f));
    }

    IEnumerator LoadScene(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        Application.LoadLevel("MianMenu");
    }
}
