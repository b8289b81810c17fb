/*
 * Brings in the first customer when the scene starts. Start sets the tk2dCamera override to
 * stretch to fit and shows a bottom-left banner. It then activates the character whose 1-based
 * index is stored in PlayerPrefs under character1 and tweens it over 1 second to its standing
 * spot. Deliver later replaces this character with the one stored under character2, using the same
 * spots.
 */
using UnityEngine;

public class Get_Character : MonoBehaviour
{
    

    public GameObject[] _Characters; 

	// Use this for initialization
	void Start () {


        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;

        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomLeft);


        // The stored value must be 1 to 5; an absent key reads as 0 and gives index -1.
        _Characters[PlayerPrefs.GetInt("character1") -1].SetActive(true);

        // The first active entry in index order picks the target. For example, character1 = 5
        // activates index 4, which, if no lower entry is active, moves to local (-2.5, 1.53).
        if (_Characters[0].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", -1.69f, "y", 1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
        }
        else if (_Characters[1].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", -1.69f, "y", -0.730, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
        }
        else if (_Characters[2].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", -1.69f, "y", 0.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
        }
        else if (_Characters[3].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", -1.69f, "y", 0.89f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
        }
        else if (_Characters[4].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", -2.5f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
        }



	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
