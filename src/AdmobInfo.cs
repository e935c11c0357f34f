using UnityEngine;

/// <summary>
/// What the AdMob plugin last reported about the interstitial: "Yes" once one has loaded and
/// "offShow" once a shown one has closed. S35_Play and Message read it and clear it.
/// </summary>
[System.Serializable]
public class AdmobInfo{
	public static string IsAdInterstitial=string.Empty;

	// The plugin's reports are joined the first time the flag is touched, which S35_Play.init does
	// before it asks for the first interstitial.
	static AdmobInfo(){
		AdmobAd.Instance().InterstitialLoaded += () => IsAdInterstitial="Yes";
		AdmobAd.Instance().InterstitialClosed += () => IsAdInterstitial="offShow";
	}
}
