// Stand-in for the Google Mobile Ads banner: writes one line per call. LoadAd always succeeds and
// puts the banner on screen (the scripts load, then Hide, to keep it off); Show / Hide only flip
// isShown; Destroy takes it off the screen. Every banner made is kept in `all` (and `last`) until
// EngineHost.Reset.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        /// <summary>Every banner created since the last reset, oldest first, and the newest.</summary>
        public static readonly List<BannerView> all = new List<BannerView>();
        public static BannerView last;

        public readonly string adUnitId;
        public readonly AdSize size;
        public readonly AdPosition position;
        public bool isLoaded;
        public bool isShown;
        public int loadCount;
        public AdRequest lastRequest;

        static BannerView() { EngineHost.resetHooks += Reset; }

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.size = size;
            this.position = position;
            all.Add(this);
            last = this;
        }

        public void LoadAd(AdRequest request)
        {
            lastRequest = request;
            loadCount++;
            isLoaded = true;
            isShown = true;
            Console.WriteLine("BannerView LoadAd " + adUnitId + " " + size + " at " + position);
        }

        public void Show()
        {
            isShown = true;
            Console.WriteLine("BannerView Show " + adUnitId + " at " + position);
        }

        public void Hide()
        {
            isShown = false;
            Console.WriteLine("BannerView Hide " + adUnitId + " at " + position);
        }

        public void Destroy()
        {
            isShown = false;
            Console.WriteLine("BannerView Destroy " + adUnitId + " at " + position);
        }

        public static void Reset() { all.Clear(); last = null; }
    }
}
