// Stand-in for the Unity Ads SDK, UnityEngine.Advertisements (a plain stand-in for an ad service):
// once initialized an ad is always ready, and a shown ad plays to the end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isSupported
        {
            get { return true; }
        }

        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId)
        {
            isInitialized = true;
        }

        public static bool IsReady()
        {
            return isInitialized;
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static void Show()
        {
            Debug.Log("[Unity Ads] video ad shown");
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Debug.Log("[Unity Ads] " + placementId + " ad shown to the end");
            showOptions.resultCallback?.Invoke(ShowResult.Finished);
        }

        internal static void Reset()
        {
            isInitialized = false;
        }
    }
}
