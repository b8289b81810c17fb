// Stand-in for the Google Mobile Ads rewarded video, one shared Instance: writes one line per
// call. LoadAd always succeeds (isLoaded, OnAdLoaded at once); Show on a loaded video raises
// OnAdOpening, OnAdStarted, OnAdRewarded (Type "reward", Amount 1), OnAdClosed and unloads it;
// Show on an unloaded video only writes a line. OnAdFailedToLoad and OnAdLeavingApplication are
// never raised. EngineHost.Reset clears the counters, the loaded flag and every subscriber.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        /// <summary>The ad unit id of the last load.</summary>
        public string adUnitId;
        public bool isLoaded;
        public int loadCount;
        public int showCount;
        public AdRequest lastRequest;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        static RewardBasedVideoAd() { EngineHost.resetHooks += Reset; }

        RewardBasedVideoAd() { }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            lastRequest = request;
            loadCount++;
            isLoaded = true;
            Console.WriteLine("RewardBasedVideoAd LoadAd " + adUnitId);
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() { return isLoaded; }

        public void Show()
        {
            if (!isLoaded)
            {
                Console.WriteLine("RewardBasedVideoAd Show " + adUnitId + ": not loaded, nothing shown");
                return;
            }
            isLoaded = false;
            showCount++;
            Console.WriteLine("RewardBasedVideoAd Show " + adUnitId);
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Clears the shared Instance: state and every event subscriber.</summary>
        public static void Reset()
        {
            RewardBasedVideoAd ad = Instance;
            ad.adUnitId = null;
            ad.isLoaded = false;
            ad.loadCount = 0;
            ad.showCount = 0;
            ad.lastRequest = null;
            ad.OnAdLoaded = null;
            ad.OnAdFailedToLoad = null;
            ad.OnAdOpening = null;
            ad.OnAdStarted = null;
            ad.OnAdRewarded = null;
            ad.OnAdClosed = null;
            ad.OnAdLeavingApplication = null;
        }
    }
}
