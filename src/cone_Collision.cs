using UnityEngine;

/// <summary>
/// Reacts when a cone enters this trigger: locks every other input, stops the cone being dragged,
/// snaps it to point and hands the player on to the vanilla step.
/// </summary>
public class cone_Collision : MonoBehaviour {


    /*If the lee Scoop enable than play the hit partical for chocolt
     * play the hit partical blueberry
     * play the hit partical mango
     * play the hit partical for strabry
     * play the hit particle banana
     * play the hit partical vanila
     * play the hit partical tutifruti
	 */

    public ParticleSystem hit;

    //enabling hand and vanilla scoop
    public GameObject vanila;
    public GameObject vanila_hand;
    public GameObject hand;

    //points of scoop
    public GameObject point;

    //sorting the ice cream
    public GameObject[] collider_array;

    void Start()
    {
    }

    public void OnTriggerEnter(Collider other)
    {

        // Only objects tagged "cone" count; any other collider passing through is ignored.
        if (other.tag == "cone")

        {
            // Scopes are disabled and their animators stopped so no second flavour can be picked
            // while this cone is being placed.
            foreach (GameObject go in GameObject.FindGameObjectsWithTag("scope"))
            {
                go.GetComponent<BoxCollider>().enabled = false;
                go.GetComponent<Animator>().enabled = false;
            }

            foreach (GameObject go in GameObject.FindGameObjectsWithTag("btn"))
            {
                go.GetComponent<BoxCollider>().enabled = false;
            }

            // Exactly six entries are read, so collider_array must hold at least six objects or
            // this throws IndexOutOfRangeException.
            collider_array[0].GetComponent<BoxCollider>().enabled = false;
            collider_array[1].GetComponent<BoxCollider>().enabled = false;
            collider_array[2].GetComponent<BoxCollider>().enabled = false;
            collider_array[3].GetComponent<BoxCollider>().enabled = false;
            collider_array[4].GetComponent<BoxCollider>().enabled = false;
            collider_array[5].GetComponent<BoxCollider>().enabled = false;


            // Removing the drag component makes the drop final; the cone can no longer be moved by
            // the player after this point.
            Destroy(other.GetComponent<Drag_Street_food_maker>());


            //enabling our vanila collider box
            vanila.GetComponent<BoxCollider>().enabled = true;

            //enabling our vanila hand pointer
            vanila_hand.SetActive(true);
            // The vanilla hand is placed at a fixed local spot, so it only lines up if its parent
            // stays where the scene puts it.
            vanila_hand.transform.localPosition = new Vector3(0.89f, 1.7f, 0.0f);
            hand.SetActive(false);


            

            // Names are matched on the "(Clone)" suffix Unity adds on Instantiate, so renaming a
            // prefab means updating these strings; an unmatched cone is still locked but never
            // snapped.
            if (other.name == "type1(Clone)")
            {
                // play the partical for mango
                hit.gameObject.transform.position = point.transform.position;
                hit.Play();

              
                // A world position is written into localPosition, which only lands on point when
                // the cone's parent sits at the world origin with no scale or rotation.
                other.transform.localPosition = point.gameObject.transform.position;
              

            }
            else if (other.name == "type2(Clone)")
            {
                // play the partical blueberry
                hit.gameObject.transform.position = point.transform.position;
                hit.Play();

               
                other.transform.localPosition = point.gameObject.transform.position;
             
             

            }
            else if (other.name == "type3(Clone)")
            {
                // play the partical chocolt
                hit.gameObject.transform.position = point.transform.position;
                hit.Play();

                other.transform.localPosition = point.gameObject.transform.position;
               
               



            }
            else if (other.name == "type4(Clone)")
            {
                // play the partical for banana
                hit.gameObject.transform.position = point.transform.position;
                hit.Play();

                other.transform.localPosition = point.gameObject.transform.position;
             


            }
            else if (other.name == "type5(Clone)")
            {
                // play the partical for strabry
                hit.gameObject.transform.position = point.transform.position;
                hit.Play();

                other.transform.localPosition = point.gameObject.transform.position;
              

            }
            else if (other.name == "type6(Clone)")
            {
                // play the partical for vanila
                hit.gameObject.transform.position = point.transform.position;
                hit.Play();

                other.transform.localPosition = point.gameObject.transform.position;
             


            }
            else if (other.name == "type7(Clone)")
            {
                // play the partical for cocont
                hit.gameObject.transform.position = point.transform.position;
                hit.Play();

                other.transform.localPosition = point.gameObject.transform.position;
             
        

            }

            else if (other.name == "type8(Clone)")
            {
                // This branch snaps the cone without playing the hit particle.
                other.transform.localPosition = point.gameObject.transform.position;
        

            }
            else if (other.name == "type9(Clone)")
            {
                // play the partical for tuti
                hit.gameObject.transform.position = point.transform.position;
                hit.Play();
                other.transform.localPosition = point.gameObject.transform.position;
             

            }
           
        }
    }
}
