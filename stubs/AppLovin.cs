// Stand-in for the AppLovin SDK's Unity class (a plain stand-in for an ad service): ads load once
// the SDK is initialized; a rewarded ad, when shown, sends the listener object the SDK's reward
// event and then its hidden event.
public static class AppLovin
{
    static string listener;
    static bool initialized;
    static bool interstitialLoaded;
    static bool rewardedLoaded;

    public static void SetUnityAdListener(string gameObjectName)
    {
        listener = gameObjectName;
    }

    public static void SetSdkKey(string sdkKey)
    {
    }

    public static void InitializeSdk()
    {
        initialized = true;
        UnityEngine.Debug.Log("[AppLovin] SDK initialized");
    }

    public static void PreloadInterstitial()
    {
        interstitialLoaded = initialized;
    }

    public static bool HasPreloadedInterstitial()
    {
        return interstitialLoaded;
    }

    public static void ShowInterstitial()
    {
        if (interstitialLoaded)
        {
            interstitialLoaded = false;
            UnityEngine.Debug.Log("[AppLovin] interstitial shown");
        }
    }

    public static void LoadRewardedInterstitial()
    {
        rewardedLoaded = initialized;
    }

    public static bool IsIncentInterstitialReady()
    {
        return rewardedLoaded;
    }

    public static void ShowRewardedInterstitial()
    {
        if (rewardedLoaded)
        {
            rewardedLoaded = false;
            UnityEngine.Debug.Log("[AppLovin] rewarded video shown");
            UnityEngine.GameObject receiver = UnityEngine.GameObject.Find(listener);
            receiver?.SendMessage("onAppLovinEventReceived", "REWARDAPPROVEDINFO|50|coins");
            receiver?.SendMessage("onAppLovinEventReceived", "HIDDENREWARDED");
        }
    }

    public static void ShowAd(float x, float y)
    {
        if (initialized)
        {
            UnityEngine.Debug.Log("[AppLovin] banner shown");
        }
    }

    internal static void Reset()
    {
        initialized = false;
        interstitialLoaded = false;
        rewardedLoaded = false;
    }
}
