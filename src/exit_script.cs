/*
 * Handles the buttons of an exit dialog, each identified by an integer from the button. Two of
 * them open store pages, one quits, and one hides the dialog and sets the shared play flag.
 */
using UnityEngine;

public class exit_script : MonoBehaviour
{
    // Start is called before the first frame update

    public GameObject exit;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void exit_btns(int btn)
    {
        // Any value other than 1 to 4 does nothing.
        switch (btn)
        {
            case 1:
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.pizzaapp");
                break;
            case 2:
                Debug.Log("no");
                // Application.Quit is ignored in the Unity editor, so there only the log shows.
                Application.Quit();
                break;
            case 3:
                Debug.Log("nthng");
                exit.SetActive(false);
                GameManager.Instance.play = true;
                break;
            case 4:
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
                break;
        }
    }


}
