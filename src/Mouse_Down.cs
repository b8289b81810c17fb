/*
 * Plays the hit effect at obj's position when this object is clicked, and sets the tk2d camera to
 * stretch to fit on Start.
 */
using UnityEngine;

public class Mouse_Down : MonoBehaviour
{
    public static int value;
    public GameObject obj;
    public ParticleSystem hit;
    // Use this for initialization
    void Start()
    {
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        value = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnMouseDown()
    {


        // value is static and set to 0 in Start. The effect plays only while it is below 2.
        if (value < 2)
        {
            hit.gameObject.transform.position = obj.transform.position;
            hit.Play();
        }
    }
}
