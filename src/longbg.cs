/*
 * Pans the camera at a fixed speed toward local x 37. When a "scope"-tagged object enters this
 * trigger, it moves "next" into view, stops the pan and halts the wheel rotation of whichever car
 * is active. For the fourth car it also stops the animator. Only the first active car in array
 * order is handled.
 */
using UnityEngine;

public class longbg : MonoBehaviour {
	public GameObject cam;
	public GameObject unicon;

	public GameObject unicon_whel1;
	public GameObject unicon_whel2;
	public GameObject car1_wheel1;
	public GameObject car1_wheel2;
	public GameObject car2_wheel1;
	public GameObject car2_wheel2;
	public GameObject car3_wheel1;
	public GameObject car3_wheel2;

	public GameObject[] cars;

	// Use this for initialization
	void Start () {

		// Using speed instead of time makes the pan's length depend on how far the camera starts
		// from x 37.
		iTween.MoveTo(cam,iTween.Hash("x",37f,"islocal",true,"easetype",iTween.EaseType.linear,"speed",4f));
	

	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag  == "scope")
		{
			// "next" is moved in before the car check, so it appears even when none of the four
			// cars is active.
			next ();

			if (cars [0].activeInHierarchy) {
				car1_wheel1.GetComponent<RotationZ> ().enabled = false;
				car1_wheel2.GetComponent<RotationZ> ().enabled = false;
				iTween.Stop(cam);
            } 
			else if (cars [1].activeInHierarchy) {
				car2_wheel1.GetComponent<RotationZ> ().enabled = false;
				car2_wheel2.GetComponent<RotationZ> ().enabled = false;
				iTween.Stop(cam);
            } 
			else if (cars [2].activeInHierarchy) {

				iTween.Stop(cam);
				car3_wheel1.GetComponent<RotationZ> ().enabled = false;
				car3_wheel2.GetComponent<RotationZ> ().enabled = false;
				iTween.Stop(cam);
            } 
			else if (cars [3].activeInHierarchy) {
				unicon.GetComponent<Animator> ().enabled = false;
				unicon_whel1.GetComponent<RotationZ> ().enabled = false;
				unicon_whel2.GetComponent<RotationZ> ().enabled = false;
				iTween.Stop(cam);
			}


		}
	}

	void next()
	{
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.7f,"y",2.3f,"islocal",true,"easetype",iTween.EaseType.linear,"time",1f));

	}
}
