// Stand-in for the ad helper that the scripts call for banners, interstitials and Unity ads: an ad
// service, not rebuilt. No ad is fetched or shown; each call prints what it would show.
using UnityEngine;
using UnityEngine.Advertisements;

public class DorbeVan
{
    public enum TeldetixAdPostion { TOP_LEFT, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_CENTER }

    public static void ShowAddBanner(TeldetixAdPostion position) => Engine.Print("ad: banner " + position);

    public static void ShowInterstitial() => Engine.Print("ad: interstitial");

    public static void ShowUnityAd() => Advertisement.Show();
}
