// Stand-in for the ads and in-app billing SDK: no ad network, no store. Billing answers unpaid unless
// a test's own call sets `pays`; a rewarded ad is reported watched to the end; interstitials and banners log.
using UnityEngine;

public class SDKManager
{
    public enum InterstitialAdsType { InterstitialAd, HouseAd }

    static SDKManager instance;
    static SDKManager() { Engine.Resetting += () => instance = null; }
    public static SDKManager Instance() => instance ??= new SDKManager();

    /// <summary>Only a test sets this: purchases then succeed.</summary>
    public bool pays;
    public bool isAdmobInterstitialOpen = true;
    public bool isBannerOpen = true;
    public bool isHouseAdOpen = true;

    /// <summary>A purchase of productKey by buyer (an SDKComponent): BuySucceeded is called only when paid.</summary>
    public void BillItem(MonoBehaviour buyer, string productKey)
    {
        Debug.Log("SDK: bill " + productKey + (pays ? ": paid" : ": not paid"));
        if (pays) Engine.Messages.Call(buyer, "BuySucceeded", null, false);
    }

    /// <summary>Plays a rewarded ad for the button (a RewardWatchAdButton), reported watched to the end.</summary>
    public void WatchRewardAd(MonoBehaviour button)
    {
        Debug.Log("SDK: rewarded ad watched");
        Engine.Messages.Call(button, "FinishWatchAd", null, false);
    }

    public void ShowInterstitialAds(InterstitialAdsType type)
    {
        if (isAdmobInterstitialOpen) Debug.Log("SDK: interstitial " + type);
    }

    public void CloseAdMobeBannerAllTheTime() { isBannerOpen = false; Debug.Log("SDK: banner closed"); }
    public void CloseHouseAdAllTheTime() { isHouseAdOpen = false; Debug.Log("SDK: house ads closed"); }
    public void CloseAdMobeInterstitialAllTheTime() { isAdmobInterstitialOpen = false; Debug.Log("SDK: interstitials closed"); }
}
