/*
 * Runs the cooking step for the pepperoni pizza when a "chicken"-tagged object lands on this
 * trigger. After snapping the object in place, it closes the lid dhakkan, starts Steam and moves
 * pepronibowly off over about 5.8 seconds of waits. It then slides pizza-tray in, reopens and
 * tilts the lid, and replaces the dough with the finished pizza before showing hand4.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
 
public class peproni_fry : MonoBehaviour
{
    public GameObject dough;
    public GameObject margreta_pizza;
    public GameObject hand3;
    public GameObject hand4;
    public ParticleSystem hit;
    
    void Start()
    {
        
    }

    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.tag == "chicken")
		{
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            hand3.SetActive(false);
            // With the drag component gone, the object keeps the 0.85 scale and fixed local
            // position set next.
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
            other.gameObject.transform.localPosition = new Vector3(-1.648f, -0.003f, 0.078125f);


            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("dhakkan"),
            iTween.Hash("x", -1.601f, "y", 0.071f, "islocal", true, "time", 2f));
            // The waits add up to 1 + 2 + 1.3 + 1.5 = 5.8 s from contact until the dough is
            // swapped for the pizza.
            yield return new WaitForSeconds(2f);
            GameObject.Find("Steam").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(GameObject.Find("pepronibowly"),
            iTween.Hash("x", 5f, "time", 1f));
            yield return new WaitForSeconds(1.3f);

            // Tray_pizza later moves this tray back to local x 5.65 and stops Steam when the pizza
            // is served.
            iTween.MoveTo(GameObject.Find("pizza-tray"),
            iTween.Hash("x", 1.888644f, "y", 0.4884109f, "islocal", true, "time", 1f));
            yield return new WaitForSeconds(1.5f);
            iTween.MoveTo(GameObject.Find("dhakkan"),
            iTween.Hash("x", -2.57f, "y", 0.18f, "islocal", true, "time", 1f));
            iTween.RotateTo(GameObject.Find("dhakkan"), iTween.Hash("z", 71.91f, "islocal", true, "time", 1f));
            dough.SetActive(false);
            margreta_pizza.SetActive(true);

            hand4.SetActive(true);
        }
    }


}
