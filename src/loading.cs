using UnityEngine;
using UnityEngine.UI;

public class loading : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The load flag stays 0 until the bar fills.
        GameObject.Find("bar").GetComponent<Image>().fillAmount = 0;
        PlayerPrefs.SetInt("load", 0);

    }

    // Update is called once per frame
    void Update()
    {
        if (GameObject.Find("bar").GetComponent<Image>().fillAmount < 1)
        {
            // The step is per frame, not per second. About 200 frames fill the bar, roughly 3.3 s
            // at 60 fps.
            GameObject.Find("bar").GetComponent<Image>().fillAmount += 0.005f;
        }

        if (GameObject.Find("bar").GetComponent<Image>().fillAmount >= 1)
        {
            PlayerPrefs.SetInt("load", 1);
        }
    }
}
