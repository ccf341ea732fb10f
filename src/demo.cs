/*
 * A FeatureTab that configures AdMob in Start with fixed unit IDs, targeting settings and event
 * handlers. Its public methods load and show interstitials and rewarded video, and create, hide,
 * refresh, move and destroy banners. Each banner kind has its own field, which holds at most one
 * banner at a time. The interstitial events keep IsInterstisialsAdReady true between load and
 * open.
 */
using UnityEngine;

public class demo : FeatureTab
{
    const string MY_BANNERS_AD_UNIT_ID = "ca-app-pub-3940256099942544/6300978111";
    const string MY_INTERSTISIALS_AD_UNIT_ID = "ca-app-pub-3940256099942544/1033173712";
    const string MY_REWARDED_VIDEO_AD_UNIT_ID = "ca-app-pub-3940256099942544/5224354917";


    GoogleMobileAdBanner Banner;
    GoogleMobileAdBanner SmartBanner;
    GoogleMobileAdBanner FULL_BANNER;
    GoogleMobileAdBanner LEADERBOARD;
    GoogleMobileAdBanner MEDIUM_RECTANGLE;

    bool IsInterstisialsAdReady = false;

    TextAnchor? BannerPosition = TextAnchor.UpperCenter;
    TextAnchor? MediamPosition = TextAnchor.LowerRight;
    TextAnchor? LeaderboardBannerPostion = TextAnchor.UpperCenter;
    TextAnchor SmartBannerPosition = TextAnchor.LowerCenter;
    private void Start()
    {

        AndroidAdMob.Client.Init(MY_BANNERS_AD_UNIT_ID);
        AndroidAdMob.Client.SetInterstisialsUnitID(MY_INTERSTISIALS_AD_UNIT_ID);
        AndroidAdMobController.Instance.SetRewardedVideoAdUnitID(MY_REWARDED_VIDEO_AD_UNIT_ID);
        AndroidAdMob.Client.SetGender(GoogleGender.Male);
        AndroidAdMob.Client.AddKeyword("game");
        AndroidAdMob.Client.SetBirthday(1989, AndroidMonth.MARCH, 18);
        AndroidAdMob.Client.TagForChildDirectedTreatment(false);

        AndroidAdMob.Client.OnInterstitialLoaded += OnInterstisialsLoaded;
        AndroidAdMob.Client.OnInterstitialOpened += OnInterstisialsOpen;

        AndroidAdMobController.Instance.OnRewardedVideoLoaded += HandleOnRewardedVideoLoaded;
        AndroidAdMobController.Instance.OnRewardedVideoAdClosed += HandleOnRewardedVideoAdClosed;


        AndroidAdMob.Client.OnAdInAppRequest += OnInAppRequest;
    }




    void HandleOnRewardedVideoAdClosed()
    {
    }

    void HandleOnRewardedVideoLoaded()
    {

    }

    //Intertitsial

    public void StartInterstitialAd()
    {
        AndroidAdMob.Client.StartInterstitialAd();
    }



    public void LoadInterstitialAd()
    {

        AndroidAdMob.Client.LoadInterstitialAd();
    }

    public void ShowInterstitialAd()
    {

        AndroidAdMob.Client.ShowInterstitialAd();
    }


    //Rewarded Video

    public void LoadRewardedVideoAd()
    {

        AndroidAdMobController.Instance.LoadRewardedVideo();
    }

    public void ShowRewardedVideoAd()
    {

        AndroidAdMobController.Instance.ShowRewardedVideo();
    }





    //Basic Banner

    public void BannerHide()
    {
        // Hide keeps the banner object and its field, unlike BannerDestroy. Banner must already
        // exist or this throws NullReferenceException.
        Banner.Hide();

    }

    public void BannerHideFull()
    {
        FULL_BANNER.Hide();

    }

    public void BannerHideLeaderboard()
    {

        LEADERBOARD.Hide();
    }

    public void BannerHideMediamRect()
    {

        MEDIUM_RECTANGLE.Hide();

    }





    public void BannerShow()
    {

        if (Banner != null)
        {
            // The old banner is destroyed, but the field keeps it until the assignment below
            // replaces it, so at most one standard banner is alive.
            AndroidAdMob.Client.DestroyBanner(Banner.id);
        }
        // BannerPosition starts as UpperCenter and is never cleared here, so the anchored overload
        // is used. The 300,100 overload is reached only if BannerPosition is null.
        Banner = BannerPosition != null ? AndroidAdMob.Client.CreateAdBanner((TextAnchor)BannerPosition, GADBannerSize.BANNER) : AndroidAdMob.Client.CreateAdBanner(300, 100, GADBannerSize.BANNER);

    }

    public void FullBannerShow()
    {

        if (FULL_BANNER != null)
        {
            AndroidAdMob.Client.DestroyBanner(FULL_BANNER.id);
        }
        FULL_BANNER = BannerPosition != null ? AndroidAdMob.Client.CreateAdBanner((TextAnchor)BannerPosition, GADBannerSize.FULL_BANNER) : AndroidAdMob.Client.CreateAdBanner(300, 100, GADBannerSize.FULL_BANNER);

    }

    public void BannerLeaderboarShow()
    {

        if (LEADERBOARD != null)
        {
            AndroidAdMob.Client.DestroyBanner(LEADERBOARD.id);
        }
        // The null test reads BannerPosition, the anchor comes from LeaderboardBannerPostion, and
        // the banner created is LARGE_BANNER, stored in LEADERBOARD.
        LEADERBOARD = BannerPosition != null ? AndroidAdMob.Client.CreateAdBanner((TextAnchor)LeaderboardBannerPostion, GADBannerSize.LARGE_BANNER) : AndroidAdMob.Client.CreateAdBanner(300, 100, GADBannerSize.LARGE_BANNER);

    }

    public void BannerMediamShow()
    {

        if (MEDIUM_RECTANGLE != null)
        {
            AndroidAdMob.Client.DestroyBanner(MEDIUM_RECTANGLE.id);
        }
        // Anchored at MediamPosition, LowerRight, through the same BannerPosition test.
        MEDIUM_RECTANGLE = BannerPosition != null ? AndroidAdMob.Client.CreateAdBanner((TextAnchor)MediamPosition, GADBannerSize.MEDIUM_RECTANGLE) : AndroidAdMob.Client.CreateAdBanner(300, 100, GADBannerSize.MEDIUM_RECTANGLE);

    }


    public void BannerRefresh()
    {

        Banner.Refresh();
    }
    public void BannerDestroy()
    {

        // Clearing Banner afterwards lets BannerShow skip its destroy step. A second call in a row
        // throws, because Banner is then null.
        AndroidAdMob.Client.DestroyBanner(Banner.id);
        Banner = null;
    }



    //Smart Banner

    public void SmartBannerHide()
    {

        SmartBanner.Hide();
    }

    public void SmartBannerShow()
    {
        if (SmartBanner != null)
        {
            AndroidAdMob.Client.DestroyBanner(SmartBanner.id);
        }
        // There is no fallback to coordinates here, since SmartBannerPosition is a plain
        // TextAnchor that cannot be null.
        SmartBanner = AndroidAdMob.Client.CreateAdBanner(SmartBannerPosition, GADBannerSize.SMART_BANNER);

    }

    public void SmartBannerRefresh()
    {

        SmartBanner.Refresh();
    }

    public void SmartBannerDestroy()
    {

        AndroidAdMob.Client.DestroyBanner(SmartBanner.id);
        SmartBanner = null;
    }




    //Demo

    public void ChnagePostToMiddle()
    {
        Banner.SetBannerPosition(TextAnchor.MiddleCenter);

    }

    public void ChangePostRandom()
    {
        // The int overload of Random.Range excludes its maximum, so on a 1080-pixel-wide screen x
        // falls in 0 to 1079.
        Banner.SetBannerPosition(Random.Range(0, Screen.width), Random.Range(0, Screen.height));

    }





    void OnInterstisialsLoaded()
    {
        IsInterstisialsAdReady = true;
    }

    void OnInterstisialsOpen()
    {
        IsInterstisialsAdReady = false;
    }

    /// <summary>
    /// Every in-app request is reported as verified after the popup, whatever the product id.
    /// </summary>
    void OnInAppRequest(string productId)
    {
        AN_PoupsProxy.showMessage("In App Request", "In App Request for product Id: " + productId + " received");
        AndroidAdMob.Client.RecordInAppResolution(GADInAppResolution.IN_APP_RESOLUTION_VERIFIED);
    }
}
