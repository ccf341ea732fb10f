// Stand-in for the Android Native plug-in's AdMob part (a plain stand-in for an ad service): banners
// get ids and are reported as created, moved, refreshed, hidden and destroyed; interstitials and
// rewarded videos load and show at once. There is no store, so OnAdInAppRequest is never raised.
using System;
using UnityEngine;

public enum GADBannerSize
{
    BANNER,
    FULL_BANNER,
    LARGE_BANNER,
    MEDIUM_RECTANGLE,
    SMART_BANNER
}

public enum GADInAppResolution
{
    IN_APP_RESOLUTION_VERIFIED
}

public enum GoogleGender
{
    Male
}

public enum AndroidMonth
{
    MARCH
}

public class GoogleMobileAdBanner
{
    public int id { get; internal set; }

    public void Hide()
    {
        Debug.Log("[AdMob] banner " + id + " hidden");
    }

    public void Refresh()
    {
        Debug.Log("[AdMob] banner " + id + " refreshed");
    }

    public void SetBannerPosition(TextAnchor anchor)
    {
        Debug.Log("[AdMob] banner " + id + " moved to " + anchor);
    }

    public void SetBannerPosition(int x, int y)
    {
        Debug.Log("[AdMob] banner " + id + " moved to " + x + "," + y);
    }
}

public class AndroidAdMobClient
{
    int lastBannerId;
    bool interstitialLoaded;

    public event Action OnInterstitialLoaded;
    public event Action OnInterstitialOpened;
    public event Action<string> OnAdInAppRequest;

    /// <summary>
    /// Empty here, so the unit id is dropped. In the plug-in it sets up AdMob banners with that id.
    /// The unit-id and targeting setters below are empty in the same way and change nothing.
    /// </summary>
    public void Init(string bannersUnitId)
    {
    }

    public void SetInterstisialsUnitID(string unitId)
    {
    }

    public void SetGender(GoogleGender gender)
    {
    }

    public void AddKeyword(string keyword)
    {
    }

    public void SetBirthday(int year, AndroidMonth month, int day)
    {
    }

    public void TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
    {
    }

    public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
    {
        return Created(size + " banner at " + anchor);
    }

    public GoogleMobileAdBanner CreateAdBanner(int x, int y, GADBannerSize size)
    {
        return Created(size + " banner at " + x + "," + y);
    }

    GoogleMobileAdBanner Created(string description)
    {
        var banner = new GoogleMobileAdBanner { id = ++lastBannerId };
        Debug.Log("[AdMob] banner " + banner.id + " created: " + description);
        return banner;
    }

    public void DestroyBanner(int bannerId)
    {
        Debug.Log("[AdMob] banner " + bannerId + " destroyed");
    }

    public void LoadInterstitialAd()
    {
        interstitialLoaded = true;
        OnInterstitialLoaded?.Invoke();
    }

    public void ShowInterstitialAd()
    {
        if (interstitialLoaded)
        {
            interstitialLoaded = false;
            Debug.Log("[AdMob] interstitial shown");
            OnInterstitialOpened?.Invoke();
        }
    }

    public void StartInterstitialAd()
    {
        LoadInterstitialAd();
        ShowInterstitialAd();
    }

    public void RecordInAppResolution(GADInAppResolution resolution)
    {
    }
}

public static class AndroidAdMob
{
    public static AndroidAdMobClient Client { get; } = new AndroidAdMobClient();
}

public class AndroidAdMobController
{
    public static AndroidAdMobController Instance { get; } = new AndroidAdMobController();

    public event Action OnRewardedVideoLoaded;
    public event Action OnRewardedVideoAdClosed;

    public void SetRewardedVideoAdUnitID(string unitId)
    {
    }

    public void LoadRewardedVideo()
    {
        OnRewardedVideoLoaded?.Invoke();
    }

    public void ShowRewardedVideo()
    {
        Debug.Log("[AdMob] rewarded video shown");
        OnRewardedVideoAdClosed?.Invoke();
    }
}

public static class AN_PoupsProxy
{
    public static void showMessage(string title, string message)
    {
        Debug.Log("[Popup] " + title + ": " + message);
    }
}

/// <summary>
/// The base of the plug-in's sample tabs.
/// </summary>
public class FeatureTab : MonoBehaviour
{
}

// Named in using directives only.
namespace SA.Mobile.Advertisements.AppLovin
{
}
