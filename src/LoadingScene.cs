using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Sits in the scene "LoadingScene" beside loading. Callers set SceneNumber before they load this
/// scene; once loading has filled the bar and set PlayerPrefs "load" to 1, the scene with that
/// build index is loaded.
/// </summary>
public class LoadingScene : MonoBehaviour
{
    public static int SceneNumber;

    void Update()
    {
        if (PlayerPrefs.GetInt("load") == 1)
        {
            SceneManager.LoadScene(SceneNumber);
        }
    }
}
