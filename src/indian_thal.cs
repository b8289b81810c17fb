/*
 * Serves the bread dish once "rotifinal" enters the plate's trigger, following the same pattern as
 * Tray. The shared success counter rises at once, steam3 stops, and the bread is fixed at full
 * size. Five salan objects then slide in, each with a hit burst. Then wait_charc (2s) and
 * Game_succes (2.2s) run in parallel. This plate is reached after chakna and Tawa, and it shares
 * GameManager's counter and flag with Tray.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class indian_thal : MonoBehaviour
{
    /// <summary>
    /// Read with PlayerPrefs character1 and character2 minus 1, the same as on the other tray, so
    /// both plates must share the same ordering.
    /// </summary>
    public GameObject[] _Characters;
    public GameObject hand2,hand1,health1,health2,complete;
    public ParticleSystem hit;
    // Start is called before the first frame update
    void Start()
    {

        // Logs the shared flag at startup, the same as Tray.
        print(GameManager.Instance.istrue_street_maker);

    }

    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.name == "rotifinal")
        {
            // Raised on arrival, not inside wait_charc as Tray does it. Game_succes still sees
            // this dish counted about 16.7s later: 9.5s of garnish, then 2.2s, then 5s.
            GameManager.Instance.deal_success_street_maker++;
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            // Stops the steam started by Tawa, since the bread has left the griddle.
            GameObject.Find("steam3").GetComponent<ParticleSystem>().Stop();
            hand2.SetActive(false);
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            // Shows the bread at full size on the plate.
            other.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            other.gameObject.transform.localPosition = new Vector3(3.3f, -0.39f, 0f);

      
                
                yield return new WaitForSeconds(1f);
            // Same timing as Tray's garnish: a 1s slide, a 0.9s wait so the burst lands just
            // before arrival, then 1s before the next salan.
            iTween.MoveTo(GameObject.Find("salan1"), iTween.Hash("x", 0.073f, "y", -0.359f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(0.9f);
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("salan2"), iTween.Hash("x", 0.623f, "y", -0.007f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(0.9f);
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("salan3"), iTween.Hash("x", -0.594f, "y", -0.095f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(0.9f);
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("salan4"), iTween.Hash("x", -0.048f, "y", 0.303f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(0.9f);
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("salan5"), iTween.Hash("x", 0.024f, "y", -0.024f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(0.9f);
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            StartCoroutine(wait_charc(2f));
            // Both coroutines run after this one ends, and neither blocks the other.
            StartCoroutine(Game_succes(2.2f));
        }

    }

    IEnumerator Game_succes(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
  
        GameObject.Find("firworks").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(5f);
        // Worked case: if the rice tray was served first (counter 1), this dish raises it to 2, so
        // complete shows and the counter resets to 0. If this dish comes first, the check sees 1
        // and shows nothing.
        if (GameManager.Instance.deal_success_street_maker == 2)
        {
          
            complete.SetActive(true);
            GameManager.Instance.deal_success_street_maker = 0;


        }
    }
    IEnumerator wait_charc(float WaitTime)
    {

        yield return new WaitForSeconds(WaitTime);
      
        if (GameManager.Instance.istrue_street_maker == true)
        {
         
            // Clearing the flag means only the first of the two dishes swaps characters. The other
            // plate's wait_charc then skips this block.
            GameManager.Instance.istrue_street_maker = false;
            _Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(false);
            _Characters[PlayerPrefs.GetInt("character2") - 1].SetActive(true);
            // Tradionional_character.item_num is static, so it is raised before Generic_Method
            // runs on the object named "character".
            Tradionional_character.item_num++;

            GameObject.Find("character").GetComponent<Tradionional_character>().Generic_Method();
            health1.SetActive(false);
            health2.SetActive(true);
            hand1.SetActive(true);
            // The first active entry in index order picks the target y, but the entry moved is
            // always character2's. For example, if only _Characters[1] is active, the move is to
            // local (1.69, -0.73).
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
                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 2.5f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            }
        }
        
    }

}
