using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Loads the interstitial and the rewarded video ad once Google Mobile Ads is initialized, and
/// shows them when asked. A shown ad is replaced by a newly loaded one once it closes.
/// </summary>
public class ADManager : MonoBehaviour
{
    public string interstitialAdUnitId;
    public string rewardedAdUnitId;

    private InterstitialAd interstitial;
    private RewardedAd rewardedAd;

    void Start()
    {
        MobileAds.Initialize(initStatus =>
        {
            RequestInterstitial();
            RequestRewardedVideo();
        });
    }

    private void RequestInterstitial()
    {
        interstitial = new InterstitialAd(interstitialAdUnitId);
        interstitial.OnAdClosed += (sender, args) => RequestInterstitial();
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    private void RequestRewardedVideo()
    {
        rewardedAd = new RewardedAd(rewardedAdUnitId);
        rewardedAd.OnAdClosed += (sender, args) => RequestRewardedVideo();
        rewardedAd.LoadAd(new AdRequest.Builder().Build());
    }

    public void Display_InterstitialAD()
    {
        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }

    public void Display_Reward_Video()
    {
        if (rewardedAd != null && rewardedAd.IsLoaded())
        {
            rewardedAd.Show();
        }
    }
}
