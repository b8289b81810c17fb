using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Api
{
    // Carries a loaded custom native template ad.
    public class CustomNativeEventArgs : EventArgs
    {
        // The name of the custom native ad
        public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
