/*
 * When the object named "compl" enters, the griddle fixes it at a local position and 0.7 scale,
 * plays steam3 for 3s, and then hides compl's sprite. It then shows rotifinal's sprite and
 * collider, which indian_thal's trigger waits for.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tawa : MonoBehaviour
{
    public GameObject hand1, hand2;
    public ParticleSystem hit;
    void Start()
    {
        
    }
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.name == "compl")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            hand1.SetActive(false);
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.localPosition = new Vector3(0.687f,-0.276f,0f);
            other.gameObject.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            // Switching this collider off before the 3s wait keeps a second entry from restarting
            // the sequence.
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("steam3").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3f);
            other.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("rotifinal").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("rotifinal").GetComponent<BoxCollider>().enabled = true;
            hand2.SetActive(true);
        }
    }
}
