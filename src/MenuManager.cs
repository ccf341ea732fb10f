/*
 * Drives the main menu: it shows one of five panels at a time through PanelSelect, steps back
 * through them when Escape is pressed, and keeps the coin total and the forest unlock in
 * PlayerPrefs. Start reads the saved unlock flag and the static Next flag to pick the opening
 * panel. Update refreshes both coin labels every frame from the saved total. Sceneselect stores
 * the chosen scene in a static field, then moves on to level selection. The remaining methods hand
 * off to the ads manager, the Google Play manager or Application.
 */
using UnityEngine;
using UnityEngine.UI;
using SA.Common.Pattern;
public class MenuManager : MonoBehaviour
{
    public GameObject MainMenuPanel, GunSelectionPanel, SceneSelectionPanel, LevelSelectionPanel, LoadingPanel, UpperBar, LowerBar, GunsModels;
    public GameObject  ForestB, ForesetLockB;
    /// <summary>
    /// Static, so it keeps its value across scene loads; when true, Start opens scene selection
    /// instead of the main menu.
    /// </summary>
    public static bool Next;
    public static string Sceneselected=null;
    public Text SceneCoinstxt,MenuCoins;
    private void Start()
    {
        // Time.timeScale is global and carries over from whatever scene ran before, so it is reset
        // to normal speed here.
        Time.timeScale = 1;

        // GetInt returns 0 for a key that was never saved, so the forest starts locked until
        // ForestLock writes 1.
        if (PlayerPrefs.GetInt("ForestUnlock") == 1)
        {
            ForesetLockB.SetActive(false); ForestB.SetActive(true);
        }
        if (Next) { PanelSelect("SceneSelectionPanel"); } else PanelSelect("MainMenuPanel");
        AdsManager.Instance.ShowAppLovinBannerAd();
    }
    public void Awake()
    {
        // Awake runs before Start, so the saved kill total is submitted each time this menu loads.
        postscoreToLB();
    }
    public void postscoreToLB()
    {
        Singleton<GooglePlayManager>.Instance.SubmitScoreById("YOUR_LEADERBOARD_ID", PlayerPrefs.GetInt("TotalDinoKilled"), string.Empty);

    }
    private void Update()
    {
        CoinsDisplay();
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Back();
        }

    }
    public void PanelSelect(string panel)
    {
        // Every case sets all five panels explicitly, so exactly one panel is visible afterwards;
        // an unknown name falls to default and changes nothing. The bars and gun models vary per
        // panel: for example, gun selection shows the models and only the upper bar.
        switch (panel)
        {
            case "MainMenuPanel":GunsModels.SetActive(false);
                MainMenuPanel.SetActive(true); GunSelectionPanel.SetActive(false); SceneSelectionPanel.SetActive(false); LevelSelectionPanel.SetActive(false); LoadingPanel.SetActive(false); UpperBar.SetActive(false); LowerBar.SetActive(false);
                
                break;
            case "GunSelectionPanel":GunsModels.SetActive(true);
                MainMenuPanel.SetActive(false);
                GunSelectionPanel.SetActive(true); SceneSelectionPanel.SetActive(false); LevelSelectionPanel.SetActive(false); LoadingPanel.SetActive(false); UpperBar.SetActive(true); LowerBar.SetActive(false);
                break;
            case "SceneSelectionPanel":GunsModels.SetActive(false);
                MainMenuPanel.SetActive(false);
                GunSelectionPanel.SetActive(false); SceneSelectionPanel.SetActive(true); LevelSelectionPanel.SetActive(false); LoadingPanel.SetActive(false); UpperBar.SetActive(true); LowerBar.SetActive(true);
                break;
            case "LevelSelectionPanel":GunsModels.SetActive(false);
                MainMenuPanel.SetActive(false);
                GunSelectionPanel.SetActive(false); SceneSelectionPanel.SetActive(false); LevelSelectionPanel.SetActive(true); LoadingPanel.SetActive(false); UpperBar.SetActive(true); LowerBar.SetActive(true);
                break;
            case "LoadingPanel": GunsModels.SetActive(false);
                MainMenuPanel.SetActive(false);
                GunSelectionPanel.SetActive(false); SceneSelectionPanel.SetActive(false); LevelSelectionPanel.SetActive(false); LoadingPanel.SetActive(true); UpperBar.SetActive(false); LowerBar.SetActive(false);
                // An interstitial ad is requested each time the loading panel is entered.
                AdsManager.Instance.ShowAppLovinInt();
                break;
                default:; break;
        }

    }    
    public void Sceneselect(string scene)
    {
        Sceneselected = scene;
        PanelSelect("LevelSelectionPanel");
    }
    public void Back()
    {
        // Steps one level back: level selection to scene selection, then to gun selection, then to
        // the main menu. The deepest active panel is checked first. On the main menu or the
        // loading panel nothing happens.
        if (LevelSelectionPanel.activeSelf) { PanelSelect("SceneSelectionPanel"); } else if (
        SceneSelectionPanel.activeSelf){PanelSelect("GunSelectionPanel");}
        else if (GunSelectionPanel.activeSelf) { PanelSelect("MainMenuPanel"); }
        else if (MainMenuPanel.activeSelf) { }
        }
    public void AddCoins(int coins)
    {
        // With no saved total the base is 0, so AddCoins(50) leaves 50; a negative argument
        // subtracts.
        PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + coins);
    }
    public void ForestLock()
    {
        // Unlocks only when the saved desert level is at least 25; at 24 the call does nothing.
        // The flag saved here is what Start reads on later visits.
        if ( PlayerPrefs.GetInt("DesertLevel") >= 25)
        {
            ForesetLockB.SetActive(false); ForestB.SetActive(true);
            PlayerPrefs.SetInt("ForestUnlock", 1);
            Singleton<GooglePlayManager>.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID");
        }
        
    }
    public void CoinsDisplay()
    {
        SceneCoinstxt.text = PlayerPrefs.GetInt("TotalScore").ToString();
        MenuCoins.text= PlayerPrefs.GetInt("TotalScore").ToString();
    }
    public void RewardedVideo()
    {
        AdsManager.Instance.RewardedVideoAds();
    }
    public void ShowLeaderBoardUI()
    {
        Singleton<GooglePlayManager>.Instance.ShowLeaderBoardsUI();
    }
    public void ShowAchievementUI()
    {
        Singleton<GooglePlayManager>.Instance.ShowAchievementsUI();
    }
    public void Exit()
    {
        Application.Quit();
    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=BririTor");
    }
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.briritor.dinosaur.hunter");
    }
    public void Rabbit()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.briritor.rabbit.hunting3d.challenge.hunter");
    }
    public void DinosaurSurvival()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.briritor.dinosaur.hunter.survival.game");
    }
    public void DinosaurJungle()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.briritor.dinosaur.hunter.survival.game.jungle");
    }
}
