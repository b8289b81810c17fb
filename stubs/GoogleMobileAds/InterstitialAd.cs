// Stand-in for the Google Mobile Ads interstitial: writes one line per call. LoadAd always
// succeeds (isLoaded, OnAdLoaded at once); Show on a loaded ad raises OnAdOpening then OnAdClosed
// and unloads it; Show on an unloaded ad only writes a line. OnAdFailedToLoad and
// OnAdLeavingApplication are never raised. Every ad made is kept in `all` (and `last`) until
// EngineHost.Reset.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        /// <summary>Every interstitial created since the last reset, oldest first, and the newest.</summary>
        public static readonly List<InterstitialAd> all = new List<InterstitialAd>();
        public static InterstitialAd last;

        public readonly string adUnitId;
        public bool isLoaded;
        public int loadCount;
        public int showCount;
        public AdRequest lastRequest;

        public event EventHandler<EventArgs> OnAdLoaded;
#pragma warning disable CS0067 // subscribed by the scripts, never raised here
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore CS0067

        static InterstitialAd() { EngineHost.resetHooks += Reset; }

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
            all.Add(this);
            last = this;
        }

        public void LoadAd(AdRequest request)
        {
            lastRequest = request;
            loadCount++;
            isLoaded = true;
            Console.WriteLine("InterstitialAd LoadAd " + adUnitId);
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() { return isLoaded; }

        public void Show()
        {
            if (!isLoaded)
            {
                Console.WriteLine("InterstitialAd Show " + adUnitId + ": not loaded, nothing shown");
                return;
            }
            isLoaded = false;
            showCount++;
            Console.WriteLine("InterstitialAd Show " + adUnitId);
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public static void Reset() { all.Clear(); last = null; }
    }
}
