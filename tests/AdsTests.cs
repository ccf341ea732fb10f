/*
 * Drives AdsManager in the Desert scene and checks the lines the ad calls print, captured in
 * Printed, along with the TotalScore preference that rewarded videos raise. Each test starts from
 * the reset engine and emptied PlayerPrefs that EngineTest sets up.
 */
using UnityEngine;
using Xunit;

public class AdsTests : EngineTest
{
    /// <summary>
    /// Splitting yields one more piece than there are matches, so "a-b-c" split on "-" gives 3
    /// pieces and a count of 2.
    /// </summary>
    static int Count(string text, string part)
    {
        return text.Split(part).Length - 1;
    }

    [Fact]
    public void AdsManagerLoadsAdsAndShowsInterstitialsVideosAndBanners()
    {
        Load("Desert");
        AdsManager ads = AdsManager.Instance;
        Assert.Contains("[AppLovin] SDK initialized", Printed);
        Assert.Contains("[AppLovin] banner shown", Printed);
        ads.ShowApplovinAdmob();
        ads.ShowAppLovinInt();
        ads.ShowInterstitial();
        // A count of 3 requires each of the three calls above to show one interstitial.
        Assert.Equal(3, Count(Printed, "[AppLovin] interstitial shown"));
        ads.ShowUnityApplovin();
        Assert.Contains("[Unity Ads] video ad shown", Printed);

        ads.ShowBannerAtTopCenter();
        ads.ShowBannerAtBottomCenter();
        ads.HideBanner();
        ads.ShowBannerMediamRect();
        ads.BannerMEdiamDestroy();
        ads.ShowSmartBannerAtTopCenter();
        ads.ShowSmartBannerAtBottomCenter();
        ads.HideSmartBanner();
        ads.ShowBannerFullAtTopCenter();
        ads.HideBannerFull();
        Assert.Contains("created: BANNER banner at UpperCenter", Printed);
        Assert.Contains("created: BANNER banner at LowerCenter", Printed);
        Assert.Contains("created: MEDIUM_RECTANGLE banner at LowerLeft", Printed);
        Assert.Contains("created: SMART_BANNER banner at LowerCenter", Printed);
        Assert.Contains("created: FULL_BANNER banner at UpperCenter", Printed);
        Assert.Equal(6, Count(Printed, " destroyed"));
    }

    [Fact]
    public void AdsRemovedKeepsTheAdsFromLoading()
    {
        // Set before Load so that the flag is already stored when the scene's scripts start.
        PlayerPrefs.SetInt("AdsRemoved", 1);
        Load("Desert");
        AdsManager.Instance.ShowAppLovinInt();
        AdsManager.Instance.ShowUnityApplovin();
        AdsManager.Instance.RewardedVideoAds();
        Assert.DoesNotContain("[AppLovin]", Printed);
        Assert.DoesNotContain("[Unity Ads]", Printed);
        Assert.Equal(0, PlayerPrefs.GetInt("TotalScore"));
    }

    [Fact]
    public void AnAppLovinRewardAddsFiftyAndItsHiddenEventLoadsTheNextVideo()
    {
        Load("Desert");
        AdsManager.Instance.ShowApLovinRewardedVideo();
        Assert.Equal(50, PlayerPrefs.GetInt("TotalScore"));
        // The next rewarded video must already be ready after the first reward, which lets the
        // second call add another 50, for 100 in all.
        Assert.True(AppLovin.IsIncentInterstitialReady());
        AdsManager.Instance.ShowApLovinRewardedVideo();
        Assert.Equal(100, PlayerPrefs.GetInt("TotalScore"));
    }
}
