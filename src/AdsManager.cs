using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

/// <summary>
/// Persistent singleton that owns the banner, interstitial and reward video for the whole session,
/// reached through ElneRexAds or instance.
/// </summary>
public class AdsManager : MonoBehaviour
{
    #region Initalize
    static BannerView bannerView;
    static InterstitialAd interstitial;

    public static RewardBasedVideoAd rewardBasedVideo;

    public static AdsManager instance;

    void Awake()
    {
        // A second copy arriving with a reloaded scene destroys itself at once so only the first
        // manager keeps the static ad objects and event wiring.
        if (instance)
        {
            DestroyImmediate(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);
        instance = this;
    }

    void Start()
    {
        // Reads ids that ElneRexAds copies in its Awake, so that component must exist and wake
        // before this Start runs.
        MobileAds.Initialize(ElneRexAds.app_id);

        // Creates the first banner here because every positioned Banner_ method calls Destroy on
        // the current one before replacing it.
        Banner_Default();

        Advertisement.Initialize(ElneRexAds.unity_ad_id);

        Load_Interstitial();

        // Only takes the shared reward instance; nothing is loaded until Load_RewardBasedVideo is
        // called.
        rewardBasedVideo = RewardBasedVideoAd.Instance;
    }
    #endregion

    #region Admob Banners
    public void Banner_Top_Smart()
    {
        // Destroys the previous banner before building a new one at the chosen spot.
        bannerView.Destroy();
        bannerView = new BannerView(ElneRexAds.banner_id, AdSize.SmartBanner, AdPosition.Top);
        // Every request is tagged child-directed because the game is aimed at children.
        AdRequest request = new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
        bannerView.LoadAd(request);
    }

    public void Banner_Bottom_Smart()
    {

        bannerView.Destroy();
        bannerView = new BannerView(ElneRexAds.banner_id, AdSize.SmartBanner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
        bannerView.LoadAd(request);
    }
    public void Banner_Top_Left()
    {
        bannerView.Destroy();
        bannerView = new BannerView(ElneRexAds.banner_id, AdSize.Banner, AdPosition.TopLeft);
        AdRequest request = new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
        bannerView.LoadAd(request);
    }
    public void Banner_Top_Right()
    {
        bannerView.Destroy();
        bannerView = new BannerView(ElneRexAds.banner_id, AdSize.Banner, AdPosition.TopRight);
        AdRequest request = new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
        bannerView.LoadAd(request);
    }
    public void Banner_Top_Center()
    {
        bannerView.Destroy();
        bannerView = new BannerView(ElneRexAds.banner_id, AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
        bannerView.LoadAd(request);
    }
    public void Banner_Bottom_Left()
    {
        bannerView.Destroy();
        bannerView = new BannerView(ElneRexAds.banner_id, AdSize.Banner, AdPosition.BottomLeft);
        AdRequest request = new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
        bannerView.LoadAd(request);
    }
    public void Banner_Bottom_Center()
    {
        bannerView.Destroy();
        bannerView = new BannerView(ElneRexAds.banner_id, AdSize.Banner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
        bannerView.LoadAd(request);
    }

    public void Banner_Bottom_Right()
    {
        bannerView.Destroy();
        bannerView = new BannerView(ElneRexAds.banner_id, AdSize.Banner, AdPosition.BottomRight);
        AdRequest request = new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
        bannerView.LoadAd(request);
    }


    public void Hide_Banner()
    {
        bannerView.Hide();
    }

    /// <summary>
    /// Loads a banner but hides it straight away, so nothing shows until one of the positioned
    /// calls runs.
    /// </summary>
    public void Banner_Default()
    {
        bannerView = new BannerView(ElneRexAds.banner_id, AdSize.Banner, AdPosition.TopLeft);
        AdRequest request = new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
        bannerView.LoadAd(request);
        bannerView.Hide();
    }
    #endregion

    #region Admob More Ad
    /// <summary>
    /// Builds a fresh interstitial object and subscribes the handlers to it on each call.
    /// </summary>
    public void Load_Interstitial()
    {
        interstitial = new InterstitialAd(ElneRexAds.interstatial_id);


        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += HandleOnAdLoaded;
        // Called when an ad request failed to load.
        interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
        // Called when an ad is shown.
        interstitial.OnAdOpening += HandleOnAdOpened;
        // Called when the ad is closed.
        interstitial.OnAdClosed += HandleOnAdClosed;
        // Called when the ad click caused the user to leave the application.
        interstitial.OnAdLeavingApplication += HandleOnAdLeavingApplication;


        AdRequest request = new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
        interstitial.LoadAd(request);
    }

    public void HandleOnAdLoaded(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received");

    }


    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleFailedToReceiveAd event received with message: " + args.Message);
        // Retries only while some network is reachable; with no connection the failed ad stays
        // unloaded until another load is requested.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Debug.Log("Internet connected");
            Load_Interstitial();
        }
    }

    public void HandleOnAdOpened(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }
    public void HandleOnAdClosed(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");
    }

    public void HandleOnAdLeavingApplication(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeavingApplication event received");
    }

    /// <summary>
    /// Does nothing when no ad is ready; after a show it starts loading the next one right away.
    /// </summary>
    public void show_interstatial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            Load_Interstitial();
        }
    }
    #endregion

    #region RewardBasedVideo

    /// <summary>
    /// Each call takes the handlers off the one shared instance before adding them, so every
    /// event fires each handler once however often this runs.
    /// </summary>
    public void Load_RewardBasedVideo()
    {
        AdRequest request = new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
        rewardBasedVideo.LoadAd(request, ElneRexAds.rewarded_id);

        // Called when an ad request has successfully loaded.
        rewardBasedVideo.OnAdLoaded -= HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        // Called when an ad request failed to load.
        rewardBasedVideo.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        // Called when an ad is shown.
        rewardBasedVideo.OnAdOpening -= HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        // Called when the ad starts to play.
        rewardBasedVideo.OnAdStarted -= HandleRewardBasedVideoStarted;
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        // Called when the user should be rewarded for watching a video.
        rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        // Called when the ad is closed.
        rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        // Called when the ad click caused the user to leave the application.
        rewardBasedVideo.OnAdLeavingApplication -= HandleRewardBasedVideoLeftApplication;
        rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;

    }

    public void HandleRewardBasedVideoLoaded(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
        // Retries only while some network is reachable, as the interstitial does.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Load_RewardBasedVideo();
        }

    }

    public void HandleRewardBasedVideoOpened(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        MonoBehaviour.print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
    }


    public void HandleRewardBasedVideoLeftApplication(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
    }


    public void Show_Rewarded_Video()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
            Load_RewardBasedVideo();
        }
    }

    /// <summary>
    /// Lets callers check for a loaded video before offering a reward.
    /// </summary>
    public bool is_reward_loaded()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            return true;
        }
        return false;
    }
    #endregion

    #region Unity Ad
    /// <summary>
    /// Shows the default Unity Ads placement only when it is ready; otherwise silently skips.
    /// </summary>
    public void Show_Unity_Video_Ad()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
    #endregion
}
