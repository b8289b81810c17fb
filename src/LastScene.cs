/*
 * Runs the closing celebration scene. It fixes the camera aspect, shows a top-right banner, and
 * loops clapping hand rotations with a matching clap sound. It shows and spins only the listOfPiza
 * entry whose index matches Scene1.pizaShapeSelection. Tapping the home button plays feedback
 * effects and, after a delay, resets that choice and leaves through the loading scene.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LastScene : MonoBehaviour
{
    bool isMouseDown;
    public GameObject btnHome;
    public List<GameObject> listOfPiza = new List<GameObject>();

    // Start is called before the first frame update
    void Start()
    {
        Camera.main.aspect = 1.5f;

        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopRight);

        // SetLoops(-1) repeats the 0.3 s rotation forever, and OnPlay starts the clap cycle when
        // the tween begins playing.
        GameObject.Find("boyHand1").transform.DORotate(new Vector3(0, 0, 44.65f), 0.3f).SetLoops(-1).OnPlay(() =>
        {
            startClapping();
        });
        GameObject.Find("boyHand2").transform.DORotate(new Vector3(0, 0, -45.2f), 0.3f).SetLoops(-1);
        GameObject.Find("girlHand1").transform.DORotate(new Vector3(0, 0, 40.11f), 0.3f).SetLoops(-1);
        GameObject.Find("girlHand2").transform.DORotate(new Vector3(0, 0, -29.25f), 0.3f).SetLoops(-1);

        // Every entry is hidden first, so if the selection index is outside the list, none is
        // shown.
        for (int i = 0; i < listOfPiza.Count; i++)
        {
            listOfPiza[i].GetComponent<SpriteRenderer>().enabled = false;
            if (i == Scene1.pizaShapeSelection)
            {
                listOfPiza[i].GetComponent<SpriteRenderer>().enabled = true;
                iTween.RotateBy(listOfPiza[i], iTween.Hash("z", -360f, "speed", 100f, "easetype", iTween.EaseType.linear));
            }
        }
    }

    /// <summary>
    /// startClapping and stopClapping schedule each other 0.3 s apart, matching the hands' 0.3 s
    /// tween, so the sound repeats for as long as the scene lives.
    /// </summary>
    void startClapping()
    {
        GameObject.Find("single clap").GetComponent<AudioSource>().Play();
        Invoke("stopClapping", 0.3f);
    }

    void stopClapping()
    {
        GameObject.Find("single clap").GetComponent<AudioSource>().Stop();
        Invoke("startClapping", 0.3f);
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            isMouseDown = true;
            onTouchBegan();
        }

        if (isMouseDown)
        {
            onTouchMoved();
        }

        if (Input.GetMouseButtonUp(0))
        {
            isMouseDown = false;
            onTouchEnded();
        }
    }

    bool onTouchBegan()
    {
        Vector3 tapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // ScreenToWorldPoint carries the camera's z, which can fall outside the thin depth of a
        // sprite's bounds, so z is reset before the check.
        tapPoint.z = 0.0f;

        if (btnHome.GetComponent<SpriteRenderer>().bounds.Contains(tapPoint))
        {
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            GameObject.Find("power_05").GetComponent<ParticleSystem>().Play();
            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
            // Each tap inside the button schedules its own delayed scene change, and the 1.5 s
            // wait lets the sounds and particles play.
            Invoke("goToNextScene", 1.5f);

        }
        return true;
    }

    void goToNextScene()
    {
        Scene1.pizaShapeSelection = 0;

        GameObject.Find("power_05").GetComponent<ParticleSystem>().Stop();

        Destroy(GameObject.Find("bgSound"));

        // Set before LoadScene so it already holds 6 when the loading scene starts.
        LoadingScene.SceneNumber = 6;
        SceneManager.LoadScene("LoadingScene");
   
    }

    void onTouchMoved()
    {
        Vector3 tapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        tapPoint.z = 0.0f;
    }

    void onTouchEnded()
    {
        Vector3 tapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        tapPoint.z = 0.0f;
    }
}
