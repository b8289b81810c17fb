/*
 * Assembles the ketchup hot dog in two drops. The sausage, named sausagketchup, is parented to
 * plate and swaps the hand1 hint for hand2. The ketchup bottle then plays its pour animation,
 * shows ketchuplayer, sends the bottle to local (-5.11, 1.37) and moves topburger into place. It
 * also makes the plate draggable and finally shows the deliver_hand hint. The static value counts
 * the two drops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class hotdog_ketchup : MonoBehaviour
{
    public GameObject plate, hand1, hand2, ketchuplayer, topburger;
    public static int value;
    public ParticleSystem hit;
    // Use this for initialization
    void Start()
    {
        value = 0;

    }
    public IEnumerator OnTriggerEnter(Collider other)
    {
        // Both branches match by object name, not tag, so renaming either object in the scene
        // stops it being accepted.
        if (other.name == "sausagketchup")
        {
            // Stopping Steam ends the effect burn starts on its cook step.
            GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            hand1.SetActive(false);
            Destroy(other.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.parent = plate.transform;
            other.transform.localPosition = new Vector3(0.018f, -0.028f, 0);
            hand2.SetActive(true);
            fun();
        }
         else if (other.name == "sausageketchuphotdogs")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "time", 1f));
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            // The bottle is placed by a scene lookup by name, then tilted -40 degrees over 1 s.
            GameObject.Find("sausageketchuphotdogs").transform.localPosition = new Vector3(-0.559f, 0.008f, 0);
            GameObject.Find("sausageketchuphotdogslayer").GetComponent<Animator>().enabled = true;
            // fun runs right after the increment, so when the sausage has already landed, value is
            // 2 here and hand2 is hidden before the pour finishes.
            fun();
            // The 3 s pause lets the sausageketchuphotdogslayer animation play before its animator
            // and sprite are switched off.
            yield return new WaitForSeconds(3f);
            ketchuplayer.SetActive(true);
            iTween.MoveTo(GameObject.Find("sausageketchuphotdogs"), iTween.Hash("x", -5.11f, "y", 1.37f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "time", 1f));
            GameObject.Find("sausageketchuphotdogslayer").GetComponent<Animator>().enabled = false;
            GameObject.Find("sausageketchuphotdogslayer").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(topburger, iTween.Hash("x", -0.024f, "y", 0.019f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
            // The component is added only if the plate lacks one, so a repeat does not stack
            // copies.
            if (!GameObject.Find("sausageketchupplate").GetComponent<Drag_Street_food_maker>())
            {
                GameObject.Find("sausageketchupplate").AddComponent<Drag_Street_food_maker>();
            }
            yield return new WaitForSeconds(2f);
            // The deliver hint appears after the 2 s topburger tween ends.
            GameObject.Find("deliver_hand").GetComponent<SpriteRenderer>().enabled = true;
        }

    }
    void fun()
    {
        // The two counted drops mean value is 2 after the sausage and the bottle have each landed
        // once.
        if (value == 2)
        {
            value = 0;
            hand2.SetActive(false);
        }
    }
}
