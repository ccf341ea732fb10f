using UnityEngine;
using UnityEngine.Advertisements;

public class UnityRewardedAds : MonoBehaviour
{
    //NotAvailAblePanel
    public GameObject NotAvailAblePanel;

    public int playerCoins
    {
        // Read-only view of the same TotalScore key the ad reward adds to.
        get { return PlayerPrefs.GetInt("TotalScore"); }
        
    }
    public void Start()
    {
        // Unity Ads is initialized only on supported platforms; elsewhere no ad ever becomes
        // ready.
        if (Advertisement.isSupported) { Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID"); }
        else { Debug.Log("Platform not supported"); }
    }

    // Show the rewarded Ad then grant a reward when player watches it.
    public void ShowRewardedAd()
    {
        // When no ad is ready, the player sees NotAvailAblePanel and nothing is queued.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            NotAvailAblePanel.SetActive(true);
        }
    }

    //  Callback method that is called when a Rewarded Ad is finished or skipped
    //
    //  ShowResult.Finished:  Player watched the full Ad
    //  ShowResult.Skipped:   Player skipped the Ad
    //  ShowResult.Failed:    The Ad was not shown due to an error
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                // Only a fully watched ad pays 50 coins; skipped and failed results pay nothing.
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 50);
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}
