using System;
namespace GoogleMobileAds.Api
{
    // Indicates the ad failed to load.
    public class AdFailedToLoadEventArgs : EventArgs
    {
        // The message describing why a Google ad failed to load.
        public string Message { get; set; }
    }
}
