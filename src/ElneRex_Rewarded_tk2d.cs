/*
 * Locks a tk2d sprite button behind a rewarded video. While locked, it takes the click itself
 * through OnMouseDown. On unlock it removes itself, restores the sprite's colour, drops the video
 * icon and enables the BoxCollider and tk2dButton. Update tints the sprite dark and shows the lock
 * icon while neither Unity Ads nor AdMob has a video ready. A click tries AdMob first, then Unity
 * Ads, and otherwise plays a pop-up animation; the unlock is kept in PlayerPrefs under the
 * GameObject's name.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;


public class ElneRex_Rewarded_tk2d : MonoBehaviour

{

    private RewardBasedVideoAd rewardBasedVideo2;

    private string placementId = "rewardedVideo";
    private SpriteRenderer gameObjectRenderer;
    private BoxCollider myBoxCollider;
    public Sprite lockIcon;
    public GameObject RewardedPopUp;
    public GameObject videoIcon;
    private Sprite videoIconSprite;
    /// <summary>
    /// Set only in Update from Unity Ads readiness, so it keeps its last value once Update stops
    /// doing work.
    /// </summary>
    private bool adAvailable = false;
    bool has_requested = false;


    private void Start()
    {
        rewardBasedVideo2 = RewardBasedVideoAd.Instance;

        rewardBasedVideo2.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;

        RequestRewardBasedVideo();

        gameObjectRenderer = GetComponent<SpriteRenderer>();
        myBoxCollider = GetComponent<BoxCollider>();
        videoIconSprite = videoIcon.GetComponent<SpriteRenderer>().sprite;
        if (PlayerPrefs.GetInt(this.gameObject.name) == 1)
        {
            // Destroy on this component is deferred to the end of the frame, so the lines after it
            // still run.
            Destroy(GetComponent<ElneRex_Rewarded_tk2d>());
            gameObjectRenderer.color = new Color(1f, 1f, 1f, 1f);
            Destroy(videoIcon);
            // A destroyed object still compares as present until the end of the frame. Clearing
            // the field makes Update's videoIcon check fail at once.
            videoIcon = null;
            GetComponent<BoxCollider>().enabled = true;
            GetComponent<tk2dButton>().enabled = true;
        }

    }
    void RequestRewardBasedVideo()
    {
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo2.LoadAd(request, ElneRexAds.rewarded_id);
        has_requested = true;
    }
    /// <summary>
    /// Unity sends this only to an object whose collider the mouse hits.
    /// </summary>
    void OnMouseDown()
    {
        Debug.Log("Clicked");

        if (has_requested && rewardBasedVideo2.IsLoaded())
        {
            rewardBasedVideo2.Show();
            PlayerPrefs.SetInt(this.gameObject.name, 1);
            Destroy(GetComponent<ElneRex_Rewarded_tk2d>());
            gameObjectRenderer.color = new Color(1f, 1f, 1f, 1f);
            Destroy(videoIcon);
            videoIcon = null;
            GetComponent<BoxCollider>().enabled = true;
            GetComponent<tk2dButton>().enabled = true;
        }
        else if (adAvailable)
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;

            Advertisement.Show(placementId, options);
        }
        else
        {

            // Rebind resets the Animator so Play starts the pop-up from the beginning, even if it
            // was mid-animation or disabled.
            RewardedPopUp.GetComponent<Animator>().enabled = true;
            RewardedPopUp.GetComponent<Animator>().Rebind();
            RewardedPopUp.GetComponent<Animator>().Play("RewardedPop");




        }


    }



    private void Update()
    {
        // Runs only while a BoxCollider exists and the video icon is kept (the unlock clears it);
        // without a collider the button is never tinted or refreshed.
        if (myBoxCollider && videoIcon)
        {
            adAvailable = Advertisement.IsReady(placementId);
            // The locked look appears only when both sources are unavailable. Either ready source
            // restores the video icon and full colour.
            if (!adAvailable && !rewardBasedVideo2.IsLoaded())
            {
                videoIcon.GetComponent<SpriteRenderer>().sprite = lockIcon;
                gameObjectRenderer.color = new Color(0.23529412f, 0.19607843f, 0.19607843f, 1f);
            }
            else
            {
                videoIcon.GetComponent<SpriteRenderer>().sprite = videoIconSprite;
                gameObjectRenderer.color = new Color(1f, 1f, 1f, 1f);
            }
        }
    }

    /// <summary>
    /// Only a Finished Unity Ads result unlocks. Skipped and Failed leave the button locked, so it
    /// can be tapped again.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("-----------------------------Video completed - Offer a reward to the player-----------------------");
                PlayerPrefs.SetInt(this.gameObject.name, 1);
                Destroy(GetComponent<ElneRex_Rewarded_tk2d>());
                gameObjectRenderer.color = new Color(1f, 1f, 1f, 1f);
                Destroy(videoIcon);
                videoIcon = null;
                GetComponent<BoxCollider>().enabled = true;
                GetComponent<tk2dButton>().enabled = true;
                break;
            case ShowResult.Skipped:
                Debug.LogWarning("------------------------Video was skipped - Do NOT reward the player-------------------------------");

                break;
            case ShowResult.Failed:
                Debug.LogError("---------------------------------Video failed to show-------------------------------------");

                break;
        }
    }

    private void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
        // Retries while some network is reachable.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            RequestRewardBasedVideo();
        }

    }

    // The shared video outlives this button, so its handler comes off with it.
    private void OnDestroy()
    {
        RewardBasedVideoAd.Instance.OnAdFailedToLoad -= this.HandleRewardBasedVideoFailedToLoad;
    }


}
