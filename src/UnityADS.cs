using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The rewarded video that S35_main adds to its object. A video played to the end sets
/// UnityAdsInfo.Ads_Flow to "ShowAds_OK", which S35_Play.CheckAdFinished turns into 5000 points.
/// </summary>
[System.Serializable]
public class UnityADS : MonoBehaviour{

	public bool IsReady(){
		return Advertisement.IsReady("rewardedVideo");
	}

	public void ShowRewardedAd(){
		if(!IsReady()) return;
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;
		Advertisement.Show("rewardedVideo", options);
	}

	void HandleShowResult(ShowResult result){
		if(result==ShowResult.Finished) UnityAdsInfo.Ads_Flow="ShowAds_OK";
	}
}

[System.Serializable]
public class UnityAdsInfo{
	public static string Ads_Flow=string.Empty;
}
