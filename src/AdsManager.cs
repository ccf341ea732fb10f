/*
 * Runs the game's ads from one scene object. Start publishes the component as Instance and, unless
 * AdsRemoved is set, initialises AppLovin and Unity Ads and preloads AppLovin ads. The show
 * methods try Unity Ads first and fall back to AppLovin, and show nothing when neither has an ad
 * ready. A rewarded view adds 50 to the TotalScore preference, through the Unity Ads result
 * callback or the AppLovin reward event. AdMob banners are kept one per field: create methods
 * destroy that field's old banner first, and hide methods destroy it and null the field.
 */
using UnityEngine;
using SA.Common.Pattern;
using UnityEngine.SocialPlatforms;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour
{

    const string MY_BANNERS_AD_UNIT_ID = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
    const string MY_INTERSTISIALS_AD_UNIT_ID = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
    const string MY_REWARDED_VIDEO_AD_UNIT_ID = "YOUR_ADMOB_REWARDED_VIDEO_AD_UNIT_ID";

    [SerializeField]
    public string HeyzAppPublisherID;
    /// <summary>
    /// AppLovinKey goes to InitAppLovin and UnityID to InitUnityadd, both from LoadAds, so both
    /// must be set in the Inspector before Start runs.
    /// </summary>
    [SerializeField]
    public string AppLovinKey;
    [SerializeField]
    public string UnityID;

    /// <summary>
    /// Each field holds at most one live AdMob banner, and the top and bottom variants of a kind
    /// share the same field.
    /// </summary>
    GoogleMobileAdBanner Banner;
    GoogleMobileAdBanner SmartBanner;
    GoogleMobileAdBanner FULL_BANNER;
    GoogleMobileAdBanner LEADERBOARD;
    GoogleMobileAdBanner MEDIUM_RECTANGLE;

    bool IsInterstisialsAdReady = false;
    string zoneId = "rewardedVideo";

    /// <summary>
    /// Only ShowBannerMediamRect reads this, and only as a null test. Because it starts non-null,
    /// that method anchors at MediamPosition (LowerLeft) rather than taking the 300,100 overload.
    /// </summary>
    TextAnchor? BannerPosition = TextAnchor.UpperCenter;
    TextAnchor? MediamPosition = TextAnchor.LowerLeft;
    TextAnchor SmartBannerPosition = TextAnchor.UpperCenter;
    /// <summary>
    /// Null until this component's Start runs, so code in other objects' Awake or earlier Start
    /// calls cannot rely on it.
    /// </summary>
    public static AdsManager Instance
    {get;set;}
    private void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        Instance = this;
        // GetInt returns 0 for a missing key, so a fresh install loads ads; any nonzero value
        // skips all SDK setup.
        if (PlayerPrefs.GetInt("AdsRemoved") == 0)
        {
            LoadAds();
        }
    }
    public void LoadAds()
    {
        // Registers this GameObject's name as the AppLovin listener, so AppLovin callbacks such as
        // onAppLovinEventReceived are sent to this object.
        AppLovin.SetUnityAdListener(gameObject.name);
        InitAppLovin(AppLovinKey);
        LoadAppLovin();
        LoadApLovinRewardedVideo();
        InitUnityadd(UnityID);
    }
    void initStartApp()
    { }
    void initAdmob()
    {
        AndroidAdMob.Client.Init(MY_BANNERS_AD_UNIT_ID);
        AndroidAdMob.Client.SetInterstisialsUnitID(MY_INTERSTISIALS_AD_UNIT_ID);
        AndroidAdMobController.Instance.SetRewardedVideoAdUnitID(MY_REWARDED_VIDEO_AD_UNIT_ID);
        AndroidAdMob.Client.SetGender(GoogleGender.Male);
        AndroidAdMob.Client.AddKeyword("game");
        AndroidAdMob.Client.SetBirthday(1989, AndroidMonth.MARCH, 18);
        AndroidAdMob.Client.TagForChildDirectedTreatment(false);



        AndroidAdMob.Client.OnAdInAppRequest += OnInAppRequest;

    }
    void HandleOnRewardedVideoAdClosed()
    {
    }

    void HandleOnRewardedVideoLoaded()
    {

    }
    // Update is called once per frame
    public void Update()
    {
    }

    public void ShowStartApp()
    {

    }

    /// <summary>
    /// Uses the default Unity Ads placement, else the AppLovin rewarded video. No result callback
    /// is attached, so only the AppLovin path can pay out, through its REWARDAPPROVEDINFO event.
    /// </summary>
    public void ShowUnityApplovin()
    {
        if (Advertisement.IsReady())
        {
            ShowUnityAdd();
        }
        else
        {
            ShowApLovinRewardedVideo();
        }
    }
    public void ShowApplovinAdmob()
    {
        // Preloads again right after showing so a later call has one queued. The else branch's
        // ShowInterstitial also routes to AppLovin through ShowAppLovinInt.
        if (AppLovin.HasPreloadedInterstitial())
        {
            AppLovin.ShowInterstitial();
            LoadAppLovin();
        }
        else
        {
            ShowInterstitial();
        }
    }
    public void InitUnityadd(string _unityid)
    {
        if (!Advertisement.isInitialized)
        {
            Advertisement.Initialize(_unityid);

        }
    }
    public void InitAppLovin(string sdk_key)
    {
        AppLovin.SetSdkKey(sdk_key);
        AppLovin.InitializeSdk();
    }
    public void LoadApLovinRewardedVideo()
    {
        AppLovin.LoadRewardedInterstitial();
    }
    public void ShowApLovinRewardedVideo()
    {
        // Does nothing when no rewarded video is ready. Reloading happens on the HIDDENREWARDED
        // event, not here.
        if (AppLovin.IsIncentInterstitialReady())
        {
            AppLovin.ShowRewardedInterstitial();
        }

    }
    public void LoadAppLovin()
    {
        AppLovin.PreloadInterstitial();
    }
    public void ShowAppLovinInt()
    {
        if (AppLovin.HasPreloadedInterstitial())
        {
            AppLovin.ShowInterstitial();
            AppLovin.PreloadInterstitial();
        }
    }

    public void ShowAppLovinBannerAd()
    {
        AppLovin.ShowAd(-10000, -40000);

    }
    public void ShowUnityAdd()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();

        }
    }
    public void ShowUnityAndStartapp()
    {

        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            ShowStartApp();


        }
    }
    /// <summary>
    /// The fallback ShowInterstitial shows an AppLovin interstitial, not an AdMob one.
    /// </summary>
    public void ShowUnityAddAndAdmob()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }

        else
        {
            ShowInterstitial();
        }
    }

    /// <summary>
    /// Prefers the Unity Ads rewardedVideo placement with HandleShowResult attached. Otherwise it
    /// shows an AppLovin rewarded video, whose reward is granted in onAppLovinEventReceived. Both
    /// paths add the same 50.
    /// </summary>
    public void RewardedVideoAds()
    {

        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {

            if (AppLovin.IsIncentInterstitialReady())
            {
                AppLovin.ShowRewardedInterstitial();

            }


        }


    }


    /// <summary>
    /// Only a finished view pays out; for example, TotalScore 120 becomes 170. Skipped and failed
    /// results leave it unchanged.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:

                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 50);

                break;
            case ShowResult.Skipped:

                break;
            case ShowResult.Failed:

                break;
        }
    }

    /// <summary>
    /// Events are matched by substring in this order, so the first token found in ev decides the
    /// branch.
    /// </summary>
    void onAppLovinEventReceived(string ev)
    {
        // Handle rewarded video user has watched the entire video and has been granted a reward.
        if (ev.Contains("REWARDAPPROVEDINFO"))
        {
            // The 50 is added before parsing, so it stands even if the lines below throw. The
            // amount is expected at index 1 and the currency at index 2 after splitting on '|'.
            // Fewer parts throw IndexOutOfRangeException, and a non-numeric amount throws
            // FormatException.
            PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 50);

            string[] newtext = ev.Split('|');
            double parsedAmount = double.Parse(newtext[1]);
            string currencyName = newtext[2];
           
        }
        else if (ev.Contains("LOADEDREWARDED"))
        {
        }
        else if (ev.Contains("LOADREWARDEDFAILED"))
        {
        }
        else if (ev.Contains("HIDDENREWARDED"))
        {

            // Queues the next rewarded video once the current one closes, so RewardedVideoAds can
            // find one ready on the AppLovin path.
            LoadApLovinRewardedVideo();

        }
        
    }
    public void LoadInterstitial()
    {
        AndroidAdMob.Client.LoadInterstitialAd();
    }
    public void ShowInterstitial()
    {
        ShowAppLovinInt();
    }

    public void HideBanner()
    {
        // Banner must have been created first; this hides it, destroys it and clears the field.
        Banner.Hide();
        AndroidAdMob.Client.DestroyBanner(Banner.id);
        Banner = null;
    }
    /// <summary>
    /// Destroys without calling Hide first, unlike HideBannerMediamRect, and throws if
    /// MEDIUM_RECTANGLE is null.
    /// </summary>
    public void BannerMEdiamDestroy()
    {
        AndroidAdMob.Client.DestroyBanner(MEDIUM_RECTANGLE.id);
        MEDIUM_RECTANGLE = null;
    }
    /// <summary>
    /// Also destroys without hiding, and throws NullReferenceException if no full banner exists.
    /// </summary>
    public void HideBannerFull()
    {
        AndroidAdMob.Client.DestroyBanner(FULL_BANNER.id);
        FULL_BANNER = null;

    }
    public void HideBannerMediamRect()
    {
        MEDIUM_RECTANGLE.Hide();
        AndroidAdMob.Client.DestroyBanner(MEDIUM_RECTANGLE.id);
        MEDIUM_RECTANGLE = null;
    }
    public void HideSmartBanner()
    {
        SmartBanner.Hide();
        AndroidAdMob.Client.DestroyBanner(SmartBanner.id);
        SmartBanner = null;

    }
    /// <summary>
    /// Shares the Banner field with ShowBannerAtBottomCenter, so switching position replaces the
    /// banner instead of adding a second one.
    /// </summary>
    public void ShowBannerAtTopCenter()
    {
        if (Banner != null)
        {
            AndroidAdMob.Client.DestroyBanner(Banner.id);
            Banner = null;
        }
        Banner = AndroidAdMob.Client.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.BANNER);
    }
    public void ShowBannerAtBottomCenter()
    {
        if (Banner != null)
        {
            AndroidAdMob.Client.DestroyBanner(Banner.id);
            Banner = null;
        }
        Banner = AndroidAdMob.Client.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.BANNER);
    }
    public void ShowBannerFullAtTopCenter()
    {
        if (FULL_BANNER != null)
        {
            AndroidAdMob.Client.DestroyBanner(FULL_BANNER.id);
            FULL_BANNER = null;
        }
        FULL_BANNER = AndroidAdMob.Client.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.FULL_BANNER);
    }
    public void ShowBannerFullAtBottomCenter()
    {
        if (FULL_BANNER != null)
        {
            AndroidAdMob.Client.DestroyBanner(FULL_BANNER.id);
            FULL_BANNER = null;
        }
        FULL_BANNER = AndroidAdMob.Client.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.FULL_BANNER);
    }
    public void ShowBannerMediamRect()
    {
        if (MEDIUM_RECTANGLE != null)
        {
            AndroidAdMob.Client.DestroyBanner(MEDIUM_RECTANGLE.id);
            MEDIUM_RECTANGLE = null;
        }
        MEDIUM_RECTANGLE = BannerPosition != null ? AndroidAdMob.Client.CreateAdBanner((TextAnchor)MediamPosition, GADBannerSize.MEDIUM_RECTANGLE) : AndroidAdMob.Client.CreateAdBanner(300, 100, GADBannerSize.MEDIUM_RECTANGLE);

    }
    public void ShowAdmobRewardedVideo()
    {
        AndroidAdMobController.Instance.ShowRewardedVideo();
    }
    public void ShowSmartBannerAtTopCenter()
    {
        if (SmartBanner != null)
        {
            AndroidAdMob.Client.DestroyBanner(SmartBanner.id);
            SmartBanner = null;
        }
        SmartBanner = AndroidAdMob.Client.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.SMART_BANNER);
    }
    public void ShowSmartBannerAtBottomCenter()
    {
        if (SmartBanner != null)
        {
            AndroidAdMob.Client.DestroyBanner(SmartBanner.id);
            SmartBanner = null;
        }
        SmartBanner = AndroidAdMob.Client.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.SMART_BANNER);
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
    /// Answers every in-app request by showing a popup with the product id, then records the
    /// resolution as verified without checking the product.
    /// </summary>
    void OnInAppRequest(string productId)
    {
        AN_PoupsProxy.showMessage("In App Request", "In App Request for product Id: " + productId + " received");
        AndroidAdMob.Client.RecordInAppResolution(GADInAppResolution.IN_APP_RESOLUTION_VERIFIED);
    }
}
