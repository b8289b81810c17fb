/*
 * When "belna" enters, its drag component is destroyed and both its Animator and roti's Animator
 * run for 3s, then stop. Then compl's sprite is shown, roti is deactivated, belna is parked, this
 * collider is switched off and hand1 is shown. Tawa's trigger then waits for compl.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class chakna : MonoBehaviour
{
    public GameObject hand1, indian_hand;
    public ParticleSystem hit;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public IEnumerator OnTriggerEnter(Collider other)
   {
        if (other.name == "belna")
        {
            hit.gameObject.transform.position  = this.gameObject.transform.position;
            hit.Play();
            indian_hand.SetActive(false);
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            other.gameObject.GetComponent<Animator>().enabled = true;
            GameObject.Find("roti").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(3f);
            other.gameObject.GetComponent<Animator>().enabled = false;
            GameObject.Find("roti").GetComponent<Animator>().enabled = false;
            GameObject.Find("compl").GetComponent<SpriteRenderer>().enabled = true;
            // roti is looked up again before being deactivated, because an inactive object can no
            // longer be found by GameObject.Find.
            GameObject.Find("roti").SetActive(false);
            other.transform.localPosition = new Vector3(-3.49f,0.65f,0f);
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            hand1.SetActive(true);
        }
    }
}
