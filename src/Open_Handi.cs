/*
 * Runs a cooking sequence for each bowl whose GameObject name matches a branch as it enters the
 * pot's trigger. The bowl is fixed at one pouring point, tilted to -40 degrees on z, poured
 * through a particle system found by name, and its ingredient layer is shown in the pot. The bowl
 * is then tilted back and slid aside. OnTriggerEnter returns IEnumerator, so Unity runs it as a
 * coroutine whose WaitForSeconds pauses set the timing. The capsium step moves the scenery instead
 * of opening the next bowl. The last step covers the pot, swaps every layer for biryani_rice, and
 * hands off to the "handi" collider while switching this one off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pot trigger that runs the rice dish as a chain: onion, tomato, capsium, rice, chicken_masalrice.
/// Onion, tomato and rice each enable the collider of the next bowl.
/// </summary>
public class Open_Handi : MonoBehaviour
{

    /// <summary>
    /// One shared burst effect: every step moves it onto this object before playing it, so a single
    /// ParticleSystem serves all five bowls.
    /// </summary>
    public ParticleSystem hit;
    /// <summary>
    /// Each ingredient object is switched on partway through its own step, and the final step
    /// switches all five back off. hand1 is hidden while a step runs and shown again at its end.
    /// hand2 is shown only after the last step.
    /// </summary>
    public  GameObject onion, tomato, capsium, rice, rice_masala, biryani_rice,hand1,hand2;
    // Start is called before the first frame update
    void Start()
    {
        

    }

    /// <summary>
    /// Names are compared exactly, so any other object entering does nothing. Each entry runs its
    /// own coroutine, independent of any other still running.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.name == "bol_onion")
        {

            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();    
            hand1.SetActive(false);
            // The bowl's Drag_Street_food_maker is destroyed, not disabled, so it is gone for the
            // rest of the scene. Every branch does the same.
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            // All five steps snap their bowl to this same world point, so each tilt and pour
            // starts from one spot above the pot.
            other.gameObject.transform.position = new Vector3(-0.376f,0.497f,0f);
            // The tilt takes 1s, and the 1s wait after it lets the pour particles start only once
            // the bowl is fully tipped.
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            // GameObject.Find returns only active objects. If onion_part is missing or inactive,
            // it returns null and GetComponent throws NullReferenceException.
            GameObject.Find("onion_part").GetComponent<ParticleSystem>().Play();
            // Pour timeline: particles run for 3s, then the onion layer appears, then they stop 1s
            // later. That is 4s of pouring in total.
            yield return new WaitForSeconds(3f);
            onion.SetActive(true);
            yield return new WaitForSeconds(1f);
            GameObject.Find("onion_part").GetComponent<ParticleSystem>().Stop();
            // The bowl tips back to 0 over 1s, the wait covers that tip, and then the empty bowl
            // slides to its resting spot over 2s.
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -2.63f, "y", 0.73f, "easetype", iTween.EaseType.linear,  "time", 2f));
            // The next step can only start once this collider is on. hand1 returns at once,
            // without waiting for the 2s slide to finish.
            GameObject.Find("bol_tomato").GetComponent<BoxCollider>().enabled = true;
            hand1.SetActive(true);

        
        }
        else if (other.name == "bol_tomato")
        {

            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            hand1.SetActive(false);
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            GameObject.Find("tomato_part").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3f);
            tomato.SetActive(true);
            yield return new WaitForSeconds(1f);
            GameObject.Find("tomato_part").GetComponent<ParticleSystem>().Stop();
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            // The tomato bowl rests lower on y than the onion bowl, at (-2.96, -0.05).
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -2.96f, "y", -0.05f, "easetype", iTween.EaseType.linear, "time", 2f));
            GameObject.Find("bol_capsium").GetComponent<BoxCollider>().enabled = true;
            hand1.SetActive(true);

        }
        else if (other.name == "bol_capsium")
        {

            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            hand1.SetActive(false);
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            GameObject.Find("capsium_part").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3f);
            capsium.SetActive(true);
            yield return new WaitForSeconds(1f);
            GameObject.Find("capsium_part").GetComponent<ParticleSystem>().Stop();
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -3.33f, "y", -0.76f, "easetype", iTween.EaseType.linear, "time", 2f));
            // The capsium step waits out its own 2s slide before moving the scenery, so the moves
            // run one after another.
            yield return new WaitForSeconds(2f);
            // Only x is given, so the group slides horizontally to -4 over 2s, and the 2s wait
            // lets it finish before biryani_layer comes in.
            iTween.MoveTo(GameObject.Find("common_bool"), iTween.Hash("x", -4f, "easetype", iTween.EaseType.linear, "time", 2f));
            yield return new WaitForSeconds(2f);
            // biryani_layer slides to x 0 over 1s. This branch enables no bowl collider.
            iTween.MoveTo(GameObject.Find("biryani_layer"), iTween.Hash("x", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
            hand1.SetActive(true);
        
        }
        else if (other.name == "bol_rice")
        {

            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            hand1.SetActive(false);
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            GameObject.Find("rice_part").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3f);
            rice.SetActive(true);
            yield return new WaitForSeconds(1f);
            GameObject.Find("rice_part").GetComponent<ParticleSystem>().Stop();
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -2.65f,  "y", 0.78f, "easetype", iTween.EaseType.linear, "time", 2f));
            // Enables the last bowl's collider, which is the only way into the final branch below.
            GameObject.Find("chicken_masalrice").GetComponent<BoxCollider>().enabled = true;
            hand1.SetActive(true);
            
        }
        else if (other.name == "chicken_masalrice")
        {

            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            hand1.SetActive(false);
            Destroy(other.gameObject.GetComponent<Drag_Street_food_maker>());
            other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            GameObject.Find("ricemasala_part").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3f);
            rice_masala.SetActive(true);
            yield return new WaitForSeconds(1f);
            GameObject.Find("ricemasala_part").GetComponent<ParticleSystem>().Stop();
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            // This slide takes only 1s. The 1.5s wait lets the bowl settle before the lid moves.
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -3.13f, "y", -0.29f, "easetype", iTween.EaseType.linear, "time", 1f ));
            yield return new WaitForSeconds(1.5f);
            // "islocal" makes handi-cap move in its parent's space to (0.067, -0.101) over 2s. The
            // 5s wait covers that move plus 3s with the pot closed.
            iTween.MoveTo(GameObject.Find("handi-cap"), iTween.Hash("x", 0.067f, "y", -0.101f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
            yield return new WaitForSeconds(5f);
            // All five ingredient layers are hidden at the same moment biryani_rice appears, so
            // the pot shows one finished dish.
            rice_masala.SetActive(false);
            tomato.SetActive(false);
            rice.SetActive(false);
            capsium.SetActive(false);
            onion.SetActive(false);
            biryani_rice.SetActive(true);
            // The lid slides back out to local x 6.15, keeping the same y.
            iTween.MoveTo(GameObject.Find("handi-cap"), iTween.Hash("x", 6.15f, "y", -0.101f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
            GameObject.Find("steam1").GetComponent<ParticleSystem>().Play();
            // Turning handi's collider on and this object's collider off ends the chain. The pot
            // can no longer trigger here, and the Tray trigger, which waits for "handi", can now
            // fire.
            GameObject.Find("handi").GetComponent<BoxCollider>().enabled = true;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            hand2.SetActive(true);
        }
    }
}
