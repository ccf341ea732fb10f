/*
 * Copies locally stored achievement unlocks to Google Play. For each of the fifteen preferences
 * UNLOCK1 to UNLOCK15 whose value is exactly 1, CallAchievement asks the GooglePlayManager
 * singleton to unlock the matching achievement ID. Instance is assigned in Start and only this
 * class can set it.
 */
using UnityEngine;
using SA.Common.Pattern;
using UnityEngine.SocialPlatforms;

public class GameServicesManager : MonoBehaviour
{
    public static GameServicesManager Instance { get; private set; }

    private void Start()
    {
        Instance = this;
    }
    /// <summary>
    /// Every qualifying flag is sent on every call, including achievements unlocked on earlier
    /// calls. A missing key reads as 0, and any value other than 1, such as 2, is skipped. Example:
    /// with UNLOCK3=1, UNLOCK7=1 and the rest unset, exactly two unlock requests go out. A new
    /// achievement needs both a new flag key and a new branch here.
    /// </summary>
    public void CallAchievement()
    {
        if (PlayerPrefs.GetInt("UNLOCK1") == 1)
        {

            Singleton<GooglePlayManager>.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID_1");

        }
        if (PlayerPrefs.GetInt("UNLOCK2") == 1)
        {
            Singleton<GooglePlayManager>.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID_2");
        }
        if (PlayerPrefs.GetInt("UNLOCK3") == 1)
        {
            Singleton<GooglePlayManager>.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID_3");
        }
        if (PlayerPrefs.GetInt("UNLOCK4") == 1)
        {
            Singleton<GooglePlayManager>.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID_4");
        }
        if (PlayerPrefs.GetInt("UNLOCK5") == 1)
        {
            Singleton<GooglePlayManager>.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID_5");
        }
        if (PlayerPrefs.GetInt("UNLOCK6") == 1)
        {
            Singleton<GooglePlayManager>.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID_6");
        }
        if (PlayerPrefs.GetInt("UNLOCK7") == 1)
        {
            Singleton<GooglePlayManager>.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID_7");
        }
        if (PlayerPrefs.GetInt("UNLOCK8") == 1)
        {
            Singleton<GooglePlayManager>.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID_8");
        }
        if (PlayerPrefs.GetInt("UNLOCK9") == 1)
        {
            Singleton<GooglePlayManager>.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID_9");
        }
        if (PlayerPrefs.GetInt("UNLOCK10") == 1)
        {
            Singleton<GooglePlayManager>.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID_10");
        }
        if (PlayerPrefs.GetInt("UNLOCK11") == 1)
        {
            Singleton<GooglePlayManager>.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID_11");
        }
        if (PlayerPrefs.GetInt("UNLOCK12") == 1)
        {
            Singleton<GooglePlayManager>.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID_12");
        }
        if (PlayerPrefs.GetInt("UNLOCK13") == 1)
        {
            Singleton<GooglePlayManager>.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID_13");
        }
        if (PlayerPrefs.GetInt("UNLOCK14") == 1)
        {
            Singleton<GooglePlayManager>.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID_14");
        }
        if (PlayerPrefs.GetInt("UNLOCK15") == 1)
        {
            Singleton<GooglePlayManager>.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID_15");
        }
    }
}
