// Stand-in for the AdMob plugin, not AdMob itself: nothing is fetched or drawn. With fill, an
// interstitial loads at once and closes as soon as it is shown; with the environment variable
// NO_ADS set there is no fill at all. It reports to the game through two events.
using System;
using UnityEngine;

public class AdmobAd
{
    public enum BannerAdType { Banner }

    public enum AdLayout { Top }

    static AdmobAd instance;

    public static AdmobAd Instance() => instance ?? (instance = new AdmobAd());

    public event Action InterstitialLoaded;
    public event Action InterstitialClosed;

    /// <summary>Whether the banner is on screen; the start program prints it.</summary>
    public bool bannerShown;
    bool bannerLoaded, interstitialLoaded;

    static bool Fill => Environment.GetEnvironmentVariable("NO_ADS") == null;

    public void Init(string bannerUnitId, string interstitialUnitId) { }

    public void LoadBannerAd(BannerAdType type, AdLayout layout, int offsetX, int offsetY, bool option)
    {
        bannerLoaded = Fill;
        bannerShown = bannerLoaded;
    }

    public void ShowBannerAd() => bannerShown = bannerLoaded;

    public void HideBannerAd() => bannerShown = false;

    public void LoadInterstitialAd(bool option)
    {
        interstitialLoaded = Fill;
        if (interstitialLoaded) InterstitialLoaded?.Invoke();
    }

    public void ShowInterstitialAd()
    {
        if (!interstitialLoaded) return;
        interstitialLoaded = false;
        Debug.Log("AdMob stand-in: interstitial shown and closed");
        InterstitialClosed?.Invoke();
    }
}
