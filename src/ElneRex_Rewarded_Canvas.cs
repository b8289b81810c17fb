/*
 * Locks a UI button behind a rewarded video and unlocks it for good once an ad is watched, keeping
 * the unlock in PlayerPrefs under the GameObject's name. Start requests an AdMob video and then
 * either unlocks at once or wires the click. Update enables the button and swaps the icon while an
 * AdMob or a Unity Ads video is ready. A click prefers AdMob and falls back to Unity Ads, where a
 * Finished result also unlocks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;


[RequireComponent(typeof(Button))]
public class ElneRex_Rewarded_Canvas : MonoBehaviour

{

    private RewardBasedVideoAd rewardBasedVideo;
    /// <summary>
    /// Unity Ads placement used both by the readiness check in Update and by the fallback Show.
    /// </summary>
    private string placementId = "rewardedVideo";
    private Button myButton;
    public GameObject videoIcon;
    private Sprite videoIconSprite;
    public Sprite lockIcon;
    bool has_requested = false;


    private void Start()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;

        RequestRewardBasedVideo();
        myButton = GetComponent<Button>();
        videoIconSprite = videoIcon.GetComponent<Image>().sprite;
        // PlayerPrefs.GetInt returns 0 for a missing key, so a button that was never unlocked
        // stays locked. Two buttons with the same GameObject name share one unlock.
        if (PlayerPrefs.GetInt(this.gameObject.name) == 1)
        {
            myButton.onClick.RemoveListener(ShowAd);
            Destroy(this);
            Destroy(videoIcon);
            myButton.interactable = true;
            return;
        }
        if (myButton)
        {
            myButton.onClick.AddListener(ShowAd);
        }
    }

    private void Update()
    {
        // Once unlocked the button stays usable: Destroy(this) takes effect only at the end of
        // the frame, so this Update may still run once after the unlock.
        if (myButton && PlayerPrefs.GetInt(this.gameObject.name) != 1)
        {
            bool adAvailable = Advertisement.IsReady(placementId) || rewardBasedVideo.IsLoaded();
            myButton.interactable = adAvailable;

            if (adAvailable)
            {
                videoIcon.GetComponent<Image>().sprite = videoIconSprite;
            }
            else
            {
                videoIcon.GetComponent<Image>().sprite = lockIcon;
            }
        }
    }

    /// <summary>
    /// Loads into the shared RewardBasedVideoAd.Instance, the same object AdsManager uses, so a
    /// video loaded here is also what AdsManager sees.
    /// </summary>
    void RequestRewardBasedVideo()
    {
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, ElneRexAds.rewarded_id);
        has_requested = true;
    }

    /// <summary>
    /// On the AdMob path the unlock is saved as soon as Show is called, with no reward event
    /// awaited. On the Unity Ads path it waits for HandleShowResult.
    /// </summary>
    private void ShowAd()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
            PlayerPrefs.SetInt(this.gameObject.name, 1);
            myButton.onClick.RemoveListener(ShowAd);
            // The listener is removed first, so the button stops calling into this component,
            // which is gone after the end of the frame. The button itself stays and is left
            // interactable.
            Destroy(this);
            Destroy(videoIcon);
            myButton.interactable = true;
        }
        else
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;

            Advertisement.Show(placementId, options);
        }

    }

    /// <summary>
    /// Only Finished unlocks. Skipped and Failed leave the button locked and still wired to ShowAd,
    /// so the player can try again.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("-----------------------------Video completed - Offer a reward to the player-----------------------");
                PlayerPrefs.SetInt(this.gameObject.name, 1);
                myButton.onClick.RemoveListener(ShowAd);
                Destroy(this);
                Destroy(videoIcon);
                myButton.interactable = true;

                break;
            case ShowResult.Skipped:
                Debug.LogWarning("------------------------Video was skipped - Do NOT reward the player-------------------------------");

                break;
            case ShowResult.Failed:
                Debug.LogError("---------------------------------Video failed to show-------------------------------------");

                break;
        }
    }




    /// <summary>
    /// Retries the AdMob load on every failure with no delay, while some network is reachable.
    /// </summary>
    private void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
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
