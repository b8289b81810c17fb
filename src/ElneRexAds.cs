/*
 * Gives the rest of the game static shortcuts into AdsManager's ad calls, and publishes the ad ids
 * that AdsManager reads. Awake copies the inspector's Android fields into the static ids, so this
 * component has to wake before AdsManager's Start runs. Each shortcut finds the AdsManager in the
 * scene with FindObjectOfType and forwards one call to it.
 */
using UnityEngine;


public class ElneRexAds : MonoBehaviour
{
    /// <summary>
    /// Each value maps to one AdsManager banner method in ShowBanner. The two Smart values use the
    /// smart banner size and the rest use the standard banner size.
    /// </summary>
    public enum BannerPosition
    {
        TopSmart,
        BottomSmart,
        TopLeft,
        TopCcenter,
        TopRight,
        BottomLeft,
        BottomRight,
        BottomCenter
    }


    public static string app_id, banner_id, interstatial_id, rewarded_id, unity_ad_id;


    public string AndroidAppID, AndroidBannerID, AndroidInterstatialID, AndroidRewardedID, IOSAppID, IOSBannerID, IOSInterstatialID, IOSRewardedID, UnityAndroidID, UnityIOS_ID;

    void Awake()
    {
        app_id = AndroidAppID;
        banner_id = AndroidBannerID;
        interstatial_id = AndroidInterstatialID;
        rewarded_id = AndroidRewardedID;
        unity_ad_id = UnityAndroidID;

    }

    #region Functions_To_Show_Ads
    /// <summary>
    /// With no argument it shows a bottom-centre banner. Every case replaces the current banner,
    /// because the AdsManager methods destroy the old one first. The default branch is reached only
    /// by a value cast from outside the enum.
    /// </summary>
    public static void ShowBanner(BannerPosition pos = BannerPosition.BottomCenter)
    {
        switch (pos)
        {
            case BannerPosition.TopSmart:
                GameObject.FindObjectOfType<AdsManager>().Banner_Top_Smart();
                break;
            case BannerPosition.BottomSmart:
                GameObject.FindObjectOfType<AdsManager>().Banner_Bottom_Smart();
                break;
            case BannerPosition.TopLeft:
                GameObject.FindObjectOfType<AdsManager>().Banner_Top_Left();
                break;
            case BannerPosition.TopRight:
                GameObject.FindObjectOfType<AdsManager>().Banner_Top_Right();
                break;
            case BannerPosition.TopCcenter:
                GameObject.FindObjectOfType<AdsManager>().Banner_Top_Center();
                break;
            case BannerPosition.BottomLeft:
                GameObject.FindObjectOfType<AdsManager>().Banner_Bottom_Left();
                break;
            case BannerPosition.BottomRight:
                GameObject.FindObjectOfType<AdsManager>().Banner_Bottom_Right();
                break;
            case BannerPosition.BottomCenter:
                GameObject.FindObjectOfType<AdsManager>().Banner_Bottom_Center();
                break;
            default:
                Debug.Log("Default Banner");
                break;

        }

    }

    /// <summary>
    /// Only hides the banner without destroying it, so a later ShowBanner still has one to destroy.
    /// </summary>
    public static void Hide_Banner()
    {

        GameObject.FindObjectOfType<AdsManager>().Hide_Banner();

    }
    public static void Show_Interstatial()
    {
        GameObject.FindObjectOfType<AdsManager>().show_interstatial();
    }
    /// <summary>
    /// Instance method, unlike the other shortcuts, so it needs a ElneRexAds object to call.
    /// </summary>
    public void Show_Rewarded_Video()
    {
        GameObject.FindObjectOfType<AdsManager>().Show_Rewarded_Video();
    }
    public static void Show_Unity_video_Ad()
    {
        GameObject.FindObjectOfType<AdsManager>().Show_Unity_Video_Ad();
    }
    #endregion
}
