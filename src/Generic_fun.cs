using UnityEngine;
using System.Collections;
using DG.Tweening;

/// <summary>
/// Runs the flavour pick: the spoon travels to the chosen flavour, scoops it and drops it on the
/// cone, then enables delivery.
/// </summary>
public class Generic_fun : MonoBehaviour {

    /*generic fun is created for stove and also triggering the collider of 
     * in enty cone when you choose the flavour 
     * 
     */

    //selecting flavour radio button

    public ParticleSystem hit;

    //selecting the cone
    public GameObject[] butonarray;

    //deployin the flavour on the cone according to the button flavour
    public GameObject[] flayourarray;

    //points of the buttons
    public GameObject[] pointarray;

    //flavour of ice cream on mango plate
    public GameObject[] falour1array1;

    //animating the flavour on cone
    public GameObject spoon;

    //end positioning of spoon on cone
    public Vector3[] end_pos;

    public Vector3 end_pos1;

    //show hand for show tap
    public GameObject hand;

    //turn on btn mahine
    public GameObject[] points;

    //hand for faith the deliver point for tap
    public GameObject deliver_hand;

    //contain which contain all flavour scope for belt tap
    public GameObject contan;
    
	// Use this for initialization
	void Start () {

        // The short delay lets the scene finish starting before the belt moves.
        StartCoroutine(wait_movet(0.2f));
	    
	}

    IEnumerator wait_movet(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        // contain is move forward and backword
        iTween.MoveTo(contan, iTween.Hash("y", 11f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 2.0f));
        // 2.1 s waits just past the 2 s tween so the return move does not fight the outgoing one.
        yield return new WaitForSeconds(2.1f);
        iTween.MoveTo(contan, iTween.Hash("y", 0f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 2.0f));
    }

    /*(title)selecting the flavour and show the correct animation for movement of flavour
	 * (description of fun) n is flaour number in switch case
	 * deploying the layour of selected flavour
	 * prefering the rander layour of cone
	 * moving the spoon to the flaour box you have clicked
	 * streaching the button
	 * flavouring the spoon
	 * flavour the selected falour on cone
	 * making the same time
	 * move the spoon from the button and go to the mainmenu
	 */

    public IEnumerator Buton_Fun(int n)
    {

        // The particle is placed on the pressed button before playing so the burst shows where the
        // player tapped.
        hit.gameObject.transform.position = butonarray[n - 1].transform.position;

        hit.Play();
      
        // Inputs are locked first so a second tap cannot start another run of this coroutine while
        // the spoon is moving.
        my_fun();
     
        hand.SetActive(false);     
       

        iTween.ScaleTo(butonarray[n - 1], iTween.Hash("x", 2.0f, "y", 2.0f, "time", 1.0f, "easetype", iTween.EaseType.linear));
        // Sorting order 10 draws the scaled-up button above its neighbours; it is set back to -10
        // at the end.
        butonarray[n - 1].GetComponent<SpriteRenderer>().sortingOrder = 10;
       

        iTween.MoveTo(spoon, iTween.Hash("position", pointarray[n - 1].transform.position, "time", 2.0f));
        
        // 2.5 s covers the 2 s spoon move plus a margin before the scoop animation starts.
        yield return new WaitForSeconds(2.5f);
       

        // Rebind resets the animator so the scoop animation starts from its first frame each time.
        spoon.GetComponent<Animator>().Rebind();
        spoon.GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(0.5f);

        
        flayourarray[n - 1].SetActive(true);

        yield return new WaitForSeconds(1f);
        iTween.ScaleTo(butonarray[n - 1], iTween.Hash("x", 1.0f, "y", 1.0f, "time", 1.0f, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(spoon, iTween.Hash("position", end_pos[n - 1], "time", 1.0f));        
       
        yield return new WaitForSeconds(1.2f);
        // Each n turns on a scoop sprite on the cone found by name; Find returns null for a
        // missing name, and GetComponent then throws. Only 1 to 9 are handled, and any other n
        // shows no scoop.
        if (n == 1)
        {
            //enabling the ice cream layour in cone of strabry
            GameObject.Find("strabry_scope").GetComponent<SpriteRenderer>().enabled = true;
            flayourarray[n - 1].SetActive(false);
            deliver_hand.SetActive(true);
        }
        else if (n == 2)
        {
            //enabling the layour in cone of Blueberry
            GameObject.Find("blueberry_scope").GetComponent<SpriteRenderer>().enabled = true;
            flayourarray[n - 1].SetActive(false);
            deliver_hand.SetActive(true);
        }
        else if (n == 3)
        {
            //enabling the ice cream layour in cone of choclate
            GameObject.Find("choclate_scope").GetComponent<SpriteRenderer>().enabled = true;
            flayourarray[n - 1].SetActive(false);
            deliver_hand.SetActive(true);
        }
        else if (n == 4)
        {
            //enabling the ice cream layour in cone of banana
            GameObject.Find("banana_scope").GetComponent<SpriteRenderer>().enabled = true;
            flayourarray[n - 1].SetActive(false);
            deliver_hand.SetActive(true);
        }
        else if (n == 5)
        {
            //enabling the ice cream layour in cone of mango
            GameObject.Find("mango_scope").GetComponent<SpriteRenderer>().enabled = true;
            flayourarray[n - 1].SetActive(false);
            deliver_hand.SetActive(true);
        }
        else if (n == 6)
        {
            //enabling the ice cream layour in cone of vanila
            GameObject.Find("vanila_scope").GetComponent<SpriteRenderer>().enabled = true;
            flayourarray[n - 1].SetActive(false);
            deliver_hand.SetActive(true);
        }
        else if (n == 7)
        {
            //enabling the ice cream layour in cone of cocont
            GameObject.Find("cocont_scope").GetComponent<SpriteRenderer>().enabled = true;
            flayourarray[n - 1].SetActive(false);
            deliver_hand.SetActive(true);
        }
        else if (n == 8)
        {
            //enabling the ice cream layour in cone of orane
            GameObject.Find("orane_scope").GetComponent<SpriteRenderer>().enabled = true;
            flayourarray[n - 1].SetActive(false);
            deliver_hand.SetActive(true);
        }
        else if (n == 9)
        {
            //enabling the ice cream layour in cone of tutifruti
            GameObject.Find("tutifruti_scope").GetComponent<SpriteRenderer>().enabled = true;
            flayourarray[n - 1].SetActive(false);
            deliver_hand.SetActive(true);
        }

        yield return new WaitForSeconds(1f);
        iTween.MoveTo(spoon, iTween.Hash("position", end_pos1, "time", 2.0f));


        butonarray[n - 1].GetComponent<SpriteRenderer>().sortingOrder = -10;
        
        
        // Delivery becomes possible only after the scoop is on the cone, so the cone cannot be
        // handed over empty.
        GameObject.Find("deliver").GetComponent<BoxCollider>().enabled = true;
        
     
    }

    //disable and enable other flavourwindow so that it is not effect the current selected flavour
    void my_fun()
    {
            foreach (GameObject go in GameObject.FindGameObjectsWithTag("scope"))
            {
                go.GetComponent<BoxCollider>().enabled = false;
                go.GetComponent<Animator>().enabled = false;
            }

            foreach (GameObject go in GameObject.FindGameObjectsWithTag("btn"))
            {
                go.GetComponent<BoxCollider>().enabled = false;
            }

            points[0].GetComponent<BoxCollider>().enabled = false;
            points[1].GetComponent<BoxCollider>().enabled = false;
            points[2].GetComponent<BoxCollider>().enabled = false;
            points[3].GetComponent<BoxCollider>().enabled = false;
            points[4].GetComponent<BoxCollider>().enabled = false;
            points[5].GetComponent<BoxCollider>().enabled = false;
       
    }
   
}
