// Stand-in for the Google Mobile Ads set-up types the scripts use: MobileAds.Initialize, AdSize,
// AdPosition and AdRequest with its Builder. Writes one line per call; no network. State clears
// when EngineHost.Reset runs.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        /// <summary>Whether Initialize ran, and the app id it was given.</summary>
        public static bool initialized;
        public static string appId;

        static MobileAds() { EngineHost.resetHooks += Reset; }

        public static void Initialize(string appId)
        {
            initialized = true;
            MobileAds.appId = appId;
            Console.WriteLine("MobileAds Initialize " + appId);
        }

        public static void Reset() { initialized = false; appId = null; }
    }

    /// <summary>A banner size, known by name only.</summary>
    public sealed class AdSize
    {
        public static readonly AdSize Banner = new AdSize("Banner");
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

        public readonly string name;
        AdSize(string name) { this.name = name; }
        public override string ToString() { return name; }
    }

    public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight }

    /// <summary>A built request; only remembers the child-directed tag.</summary>
    public class AdRequest
    {
        public bool? tagForChildDirectedTreatment;

        public class Builder
        {
            bool? childDirected;

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                childDirected = tagForChildDirectedTreatment;
                Console.WriteLine("AdRequest.Builder TagForChildDirectedTreatment " + tagForChildDirectedTreatment);
                return this;
            }

            public AdRequest Build()
            {
                Console.WriteLine("AdRequest.Builder Build");
                return new AdRequest { tagForChildDirectedTreatment = childDirected };
            }
        }
    }
}
