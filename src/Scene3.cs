/*
 * Runs a drag-and-drop cooking sequence in which oven frames, two wood pieces and a match stick
 * are dragged onto targets, the fire is lit, a tap on a button starts a timed cooking animation,
 * and a final button moves on to the next scene. Update turns mouse press, hold and release into
 * onTouchBegan, onTouchMoved and onTouchEnded. These three methods share the selection flags,
 * selectedItem and a single savedPosition. Each finished step starts tweens that bring in the
 * object for the next step, so the steps can only happen in order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class Scene3 : MonoBehaviour
{
    /// <summary>
    /// Set on press and cleared on release; while it is true, onTouchMoved runs on every Update so
    /// the held item follows the pointer.
    /// </summary>
    bool isMouseDown;
	GameObject selectedItem;
    /// <summary>
    /// One slot shared by all draggable items. If several items are under the same press, the last
    /// branch in onTouchBegan that matches sets it, and onTouchEnded sends items back to it.
    /// </summary>
    Vector3 savedPosition;

    public GameObject handIndication;
    public GameObject wood1;
    public GameObject wood2;
    public GameObject matchStick;

    /// <summary>
    /// Frames still waiting to be placed. Placed frames are removed, and element 0 is always the
    /// next one slid into view.
    /// </summary>
    public List<GameObject> listOfOvenFrames = new List<GameObject>();

    /// <summary>
    /// isFramePlaced blocks picking a frame while one is locked in or the next is still sliding in.
    /// It is cleared only when that slide-in finishes.
    /// </summary>
    public bool isFramePicked, isFramePlaced;
    public bool wood1Selected, wood2Selected;
    public bool wood1Used, wood2Used;
    public bool matchStickSelected, matchStickUsed;

    public GameObject btnNext;

    /// <summary>
    /// Starts true so off1 cannot be tapped until the fire is lit; the match stick's final tween
    /// sets it to false.
    /// </summary>
    public bool robotBtnOff=true;
    // Start is called before the first frame update
    void Start()
    {
        // Fixes the camera to a 3:2 width-to-height ratio, whatever the screen shape.
        Camera.main.aspect = 1.5f;
        print("start called");
        // The fire particles stay stopped until the match stick is dropped on the target.
        GameObject.Find("FireMobile").GetComponent<ParticleSystem>().Stop();
        for(int i=0; i<listOfOvenFrames.Count; i++)
        {
			// The frame first jumps off-screen to x -8.32 in 0.1 s, then slides in to x -0.4 over
			// 1 s, and only then shows the hand hint.
			listOfOvenFrames[0].transform.DOMove(new Vector3(-8.32f, 0.03f, 0f), 0.1f).OnComplete(() =>
			{
				listOfOvenFrames[0].transform.DOMove(new Vector3(-0.4f, 0.03f, 0f), 1f).OnComplete(() =>
				{
					handIndication.GetComponent<SpriteRenderer>().enabled = true;
				});
			});
		}

		// The pizza and the retained items come in through static fields. Parenting them to "pizza
		// tool" lets them ride along with every later tween of the tool.
		Scene1.piza.transform.parent = GameObject.Find("pizza tool").transform;
		Scene2.retainItems.transform.parent = GameObject.Find("pizza tool").transform;

		Scene1.piza.transform.localPosition = new Vector3(0.89f,-2.32f,0f);
        Scene2.retainItems.transform.localPosition = new Vector3(0.38f,-2.07f,0f);

        // Sorting order 8 above the tool's 7 draws the pizza on top of the tool.
        GameObject.Find("pizza tool").GetComponent<SpriteRenderer>().sortingOrder = 7;
        Scene1.piza.GetComponent<SpriteRenderer>().sortingOrder = 8;

    }

    // Update is called once per frame
    void Update()
    {
        // The order of the checks matters. A press triggers onTouchBegan and then onTouchMoved in
        // the same frame, so a picked item snaps to the pointer at once, and a release is handled
        // after that frame's move.
        if (Input.GetMouseButtonDown(0))
        {
            isMouseDown = true;
            onTouchBegan();
        }

        if(isMouseDown)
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
        // z is zeroed so the point lies in the same z = 0 plane the code uses for every position
        // it sets, which is needed for the 3D bounds.Contains tests.
        Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        touchPos.z = 0;

        for (int i=0; i<listOfOvenFrames.Count; i++)
        {
            var thisFrame = listOfOvenFrames[i];
            // Any frame under the pointer can be picked; if frames overlap, the last one in the
            // list wins.
            if (thisFrame.GetComponent<SpriteRenderer>().bounds.Contains(touchPos) && !isFramePlaced)
            {
                isFramePicked = true;
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                selectedItem = thisFrame;
                savedPosition = selectedItem.transform.position;
                Debug.Log("touch began");
            }
        }

        if(wood1.GetComponent<SpriteRenderer>().bounds.Contains(touchPos) && !wood1Used)
        {
            wood1Selected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            savedPosition = wood1.transform.position;
            // Order 8 lifts the wood above the other sprites while it is dragged; it goes back to
            // 5 when dropped or used.
            wood1.GetComponent<SpriteRenderer>().sortingOrder = 8;
            // The hint is moved to the drop area here; wood2 reuses this spot, so it does not move
            // the hint itself.
            GameObject.Find("indication-hand").transform.position = new Vector3(0.1f, 0.97f, 0);
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (wood2.GetComponent<SpriteRenderer>().bounds.Contains(touchPos) && !wood2Used)
        {
            wood2Selected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            savedPosition = wood2.transform.position;
            wood2.GetComponent<SpriteRenderer>().sortingOrder = 8;
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (matchStick.GetComponent<SpriteRenderer>().bounds.Contains(touchPos) && !matchStickUsed)
        {
            matchStickSelected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            savedPosition = matchStick.transform.position;
        }

        // This check only passes after the fire is lit. Setting robotBtnOff back to true makes the
        // button work once.
        if (GameObject.Find("off1").GetComponent<SpriteRenderer>().bounds.Contains(touchPos) && !robotBtnOff)
        {
            robotBtnOff = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            // Pauses the endless pulsing scale tween started when the fire was lit.
            GameObject.Find("off1").transform.DOPause();
            GameObject.Find("off1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("onBtn").GetComponent<SpriteRenderer>().enabled = true;
            // Cooking timeline: the tool moves to (-0.84, 2.86) in 1 s, and the dial "n2" then
            // spins linearly. After a 5 s delay the tool moves back to (-2.87, 1.25) over 1 s, and
            // the spin, timer sound and clock are then cleared away and btnNext is shown.
            GameObject.Find("pizza tool").transform.DOMove(new Vector3(-0.84f, 2.86f, 0f), 1f).OnComplete(()=>
            {
                GameObject.Find("timerSound").GetComponent<AudioSource>().Play();
                iTween.RotateBy(GameObject.Find("n2"), iTween.Hash("z", -360f, "speed", 100f, "easetype", iTween.EaseType.linear));
                GameObject.Find("pizza tool").transform.DOMove(new Vector3(-2.87f, 1.25f, 0f), 1f).SetDelay(5f).OnComplete(()=>
                {
                    iTween.Stop(GameObject.Find("n2"));
					GameObject.Find("timerSound").GetComponent<AudioSource>().Stop();
					GameObject.Find("clock").transform.DOMoveX(5.55f, 0.5f);
					GameObject.Find("off1").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("off1").GetComponent<Animator>().enabled = false;
                    GameObject.Find("onBtn").GetComponent<SpriteRenderer>().enabled = false;

                    btnNext.GetComponent<SpriteRenderer>().enabled = true;
                });
            });
        }

        // The enabled check keeps the hidden button from reacting before the cooking timeline has
        // finished.
        if(btnNext.GetComponent<SpriteRenderer>().bounds.Contains(touchPos) && btnNext.GetComponent<SpriteRenderer>().enabled)
        {
			GameObject.Find("clickSound").GetComponent<AudioSource>().Play();

			GameObject.Find("power_05").GetComponent<ParticleSystem>().Play();
            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();

            // Unparenting comes first because DontDestroyOnLoad only keeps root GameObjects across
            // scene loads.
            Scene1.piza.transform.parent = null;
            Scene2.retainItems.transform.parent = null;

            DontDestroyOnLoad(Scene1.piza);
            DontDestroyOnLoad(Scene2.retainItems);
            // The 1.5 s delay lets the sparkle effect and sound play before the scene changes.
            Invoke("goToNextScene", 1.5f);
        }
        // Always true; Update ignores the result.
        return true;
    }

    void goToNextScene()
    {
        GameObject.Find("power_05").GetComponent<ParticleSystem>().Stop();
        // The static scene number is set before the load, so it is already in place when
        // LoadingScene starts.
        LoadingScene.SceneNumber = 4;
        SceneManager.LoadScene("LoadingScene");
    }

    void onTouchMoved()
    {
        Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        touchPos.z = 0;

        // Frames are dragged only while one is held and no frame is locked or sliding in.
        if (selectedItem != null && isFramePicked && !isFramePlaced)
        {
            selectedItem.transform.position = touchPos;

            // A frame counts as placed once its sprite bounds cover the hand hint's position.
            if (selectedItem.GetComponent<SpriteRenderer>().bounds.Contains(handIndication.transform.position))
            {
                isFramePlaced = true; //this will set true only when frame box is over indication area
                handIndication.GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                // Snaps the frame by name to its fixed slot; a frame with any other name stays
                // where it was dropped.
                switch (selectedItem.name)
                {
                    case "f4":
                        selectedItem.transform.position = new Vector3(-0.04227484f, -4.34f, 0f);
                        break;
                    case "f3":
                        selectedItem.transform.position = new Vector3(-0.047f, -3f, 0f);
                        break;
                    case "f2":
                        selectedItem.transform.position = new Vector3(-0.06997383f, -1.69f, 0f);
                        // Only after f2 is placed does the hint move to a new target (0.13,
                        // -2.13); after the other frames it stays where it is.
                        handIndication.transform.position = new Vector3(0.13f, -2.13f, 0f);
                        break;
                    case "f1":
                        selectedItem.transform.position = new Vector3(-0.05f, -0.39f, 0f);
                        break;
                    default:
                        break;
                }

                listOfOvenFrames.Remove(selectedItem);
                Debug.Log("listOfOvenFrames.Count = " + listOfOvenFrames.Count);
                // Clearing the selection keeps onTouchEnded from sending the placed frame back to
                // savedPosition.
                selectedItem = null;

                // With no frames left, both flags stay true for good, so no more frame drags
                // start, and w1 slides in for the wood step. For example, with four frames the
                // list counts 3, 2, 1 and then 0.
                if(listOfOvenFrames.Count == 0)
                {
                    isFramePlaced = true;
                    isFramePicked = true;
                    GameObject.Find("w1").transform.DOMove(new Vector3(-3.39f, 0.79f, 0f), 0.5f);
                }
                else if (listOfOvenFrames.Count > 0)
                {
                    // The next frame waits 0.5 s and then repeats the off-screen-then-slide entry
                    // used in Start.
                    listOfOvenFrames[0].transform.DOMove(new Vector3(-8.32f, 0.03f, 0f), 0.1f).SetDelay(0.5f).OnComplete(() =>
                    {
                        listOfOvenFrames[0].transform.DOMove(new Vector3(-0.4f, 0.03f, 0f), 1f).OnComplete(() =>
                        {
                            handIndication.GetComponent<SpriteRenderer>().enabled = true;
                            
                            isFramePlaced = false;
                            isFramePicked = false;
                        });
                    });
                }
            }
        }

        if (wood1Selected && !wood1Used)
        {
            wood1.transform.position = touchPos;

            // The drop target is the position of the object named "back".
            if(wood1.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("back").GetComponent<SpriteRenderer>().transform.position))
            {
                wood1Used = true;
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                wood1.GetComponent<SpriteRenderer>().sortingOrder = 5;
                // Snaps the wood above the target at y 1.3, then drops it to y -0.72 over 0.5 s;
                // only after that does w2 slide in.
                wood1.transform.position = new Vector3(-0.15f, 1.3f, 0f);

                wood1.transform.DOMoveY(-0.72f, 0.5f).OnComplete(()=>
                {
                    GameObject.Find("w2").transform.DOMove(new Vector3(-3.39f, 0.79f, 0f), 0.5f);
                });
            }
        }

        if (wood2Selected && !wood2Used)
        {
            wood2.transform.position = touchPos;

            if (wood2.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("back").GetComponent<SpriteRenderer>().transform.position))
            {
                wood2Used = true;
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                wood2.GetComponent<SpriteRenderer>().sortingOrder = 5;
                wood2.transform.position = new Vector3(-0.15f, 1.3f, 0f);

                wood2.transform.DOMoveY(-0.72f, 0.5f).OnComplete(() =>
                {
                    // After the second wood piece, the match box and match stick slide into view
                    // one above the other at x -3.39.
                    GameObject.Find("MATCH-BOX").transform.DOMove(new Vector3(-3.39f, -0.25f, 0f), 0.5f);
                    matchStick.transform.DOMove(new Vector3(-3.39f, -1.26f, 0f), 0.5f);
                });
            }
        }

        if (matchStickSelected && !matchStickUsed)
        {
            matchStick.transform.position = touchPos;
            // Lighting takes two steps. Touching the match box shows fire1, and onTouchEnded never
            // hides it again, so the lit state stays even if the stick is released.
            if(matchStick.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("MATCH-BOX").GetComponent<SpriteRenderer>().transform.position))
            {
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("fire1").GetComponent<SpriteRenderer>().enabled = true;
            }
            // Dropping on the target only counts once fire1 is showing.
            if (matchStick.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("back").GetComponent<SpriteRenderer>().transform.position)  && 
                GameObject.Find("fire1").GetComponent<SpriteRenderer>().enabled)
            {
                matchStickUsed = true;
                matchStick.GetComponent<SpriteRenderer>().sortingOrder = 5;
                GameObject.Find("fire1").GetComponent<SpriteRenderer>().sortingOrder = 5;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                matchStick.transform.position = new Vector3(-0.15f, 1.3f, 0f);
                GameObject.Find("MATCH-BOX").transform.DOMove(new Vector3(-5.826011f, 1.266016f, 0f), 0.5f);

                matchStick.transform.DOMoveY(-0.72f, 0.5f).OnComplete(() =>
                {
                    GameObject.Find("fireBurningSound").GetComponent<AudioSource>().Play();
                    GameObject.Find("FireMobile").GetComponent<ParticleSystem>().Play();
                    // Once the match has dropped, the clock slides in and the tool moves to x
                    // -2.6. When that finishes, off1 is unlocked and pulses to scale 1.4 every 0.7
                    // s, restarting without end (SetLoops(-1)) until it is tapped.
                    GameObject.Find("clock").transform.DOMoveX(-0.02f, 0.5f);
                    GameObject.Find("pizza tool").transform.DOMoveX(-2.6f, 0.5f).OnComplete(()=>
                    {
                        GameObject.Find("time to cook pizza on burner").GetComponent<AudioSource>().Play();
                       robotBtnOff = false;
                       GameObject.Find("off1").transform.DOScale(1.4f, 0.7f).SetLoops(-1);//blident effect
                    });
                });
            }
        }
    }

    void onTouchEnded()
    {
        Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        touchPos.z = 0;

		// A frame dropped anywhere but on the hint goes back to where it was picked up, and
		// picking is allowed again.
		if (selectedItem != null && isFramePicked && !isFramePlaced)
        {
            isFramePicked = false;
            selectedItem.transform.position = savedPosition;
            selectedItem = null;
            
        }

        // Wood and the match stick that were not used go back to savedPosition, and the shared
        // hint is hidden. The match stick keeps its sorting order because it was never raised.
        if (wood1Selected && !wood1Used)
        {
            wood1Selected = false;
            wood1.transform.position = savedPosition;
            wood1.GetComponent<SpriteRenderer>().sortingOrder = 5;
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
        }

        if (wood2Selected && !wood2Used)
        {
            wood2Selected = false;
            wood2.transform.position = savedPosition;
            wood2.GetComponent<SpriteRenderer>().sortingOrder = 5;
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
        }

        if (matchStickSelected && !matchStickUsed)
        {
            matchStickSelected = false;
            matchStick.transform.position = savedPosition;
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
        }

    }

}
