// Stand-in for the ConsoliAds ad SDK: no ads are fetched or shown; each call prints what it does,
// and a rewarded video counts as watched to the end.
using System;
using UnityEngine;

public class ConsoliAds
{
    public static ConsoliAds Instance = new ConsoliAds();
    public static event Action onRewardedVideoAdCompletedEvent;
    public bool rewardedVideoAvailable = true;

    public void ShowInterstitial(int sceneIndex) => Debug.Log("Ad: interstitial " + sceneIndex);

    public bool IsRewardedVideoAvailable(int sceneIndex) => rewardedVideoAvailable;

    public void ShowRewardedVideo(int sceneIndex)
    {
        Debug.Log("Ad: rewarded video " + sceneIndex + " watched");
        onRewardedVideoAdCompletedEvent?.Invoke();
    }

    public string MoreFunURL() => "https://example.com/more-games";

    public string RateUsURL() => "https://example.com/rate-us";
}
