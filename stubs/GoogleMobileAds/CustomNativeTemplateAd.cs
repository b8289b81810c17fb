// Stand-in for the Google Mobile Ads custom native template ad. The scripts only name the type
// (CustomNativeEventArgs.nativeAd), so it has no members.
namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd { }
}
