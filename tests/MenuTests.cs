/*
 * Loads the Loading and Menu scenes and checks the menu's panel switching, region unlocks, level
 * selection, gun shop and carousel, coins, ad and promotion panels, store links, sounds and
 * spinning models. Most tests send a message and then read panels, texts and PlayerPrefs. Showing
 * lists the active panels and bars in a fixed order, so each expected string is exactly what is on
 * screen. Preferences set before Load are in place when the scene starts; those set after Load are
 * seen by the message sent next.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
    static MenuManager Menu
    {
        get { return Find<MenuManager>("MenuManager"); }
    }

    /// <summary>
    /// LevelSelection sits on the MenuManager object, beside MenuManager.
    /// </summary>
    static LevelSelection Levels
    {
        get { return Find<LevelSelection>("MenuManager"); }
    }

    static GunSelection Guns
    {
        get { return Find<GunSelection>("GunSelection"); }
    }

    /// <summary>
    /// Joins with single spaces the names of the active objects among the eight menu parts, in the
    /// array's order; e.g. "GunSelectionPanel UpperBar GunsModels".
    /// </summary>
    static string Showing()
    {
        MenuManager menu = Menu;
        GameObject[] parts = { menu.MainMenuPanel, menu.GunSelectionPanel, menu.SceneSelectionPanel, menu.LevelSelectionPanel, menu.LoadingPanel, menu.UpperBar, menu.LowerBar, menu.GunsModels };
        return string.Join(" ", parts.Where(part => part.activeSelf).Select(part => part.name));
    }

    [Fact]
    public void SplashAsksPlayGamesToConnectAndOpensTheMenuAfterThreeSeconds()
    {
        Load("Loading");
        Assert.Contains("[Play Games] connecting", Printed);
        // 2.9 seconds keep the splash scene, and 0.2 more load the menu, bracketing a three-second
        // delay.
        Wait(2.9f);
        Assert.Equal("Loading", EngineHost.ActiveScene);
        Wait(0.2f);
        Assert.Equal("Menu", EngineHost.ActiveScene);
    }

    [Fact]
    public void MenuShowsOnePanelWithItsBarsAndBackOrEscapeStepsBackToTheMainMenu()
    {
        Load("Menu");
        Assert.Equal("MainMenuPanel", Showing());
        Menu.SendMessage("PanelSelect", "GunSelectionPanel");
        Assert.Equal("GunSelectionPanel UpperBar GunsModels", Showing());
        // An unknown panel name such as Shop leaves the shown panels unchanged.
        Menu.SendMessage("PanelSelect", "Shop");
        Assert.Equal("GunSelectionPanel UpperBar GunsModels", Showing());
        Menu.SendMessage("Sceneselect", "Forest");
        Assert.Equal("Forest", MenuManager.Sceneselected);
        Assert.Equal("LevelSelectionPanel UpperBar LowerBar", Showing());
        // Back and a one-frame Escape press each step one panel back: level selection, scene
        // selection, gun selection, then the main menu.
        Menu.SendMessage("Back");
        Assert.Equal("SceneSelectionPanel UpperBar LowerBar", Showing());
        EngineHost.Press(KeyCode.Escape);
        Frames(1);
        Assert.Equal("GunSelectionPanel UpperBar GunsModels", Showing());
        Menu.SendMessage("Back");
        Menu.SendMessage("Back");
        Assert.Equal("MainMenuPanel", Showing());

        // With Next set, a fresh Menu load opens on scene selection instead of the main menu.
        MenuManager.Next = true;
        Load("Menu");
        Assert.Equal("SceneSelectionPanel UpperBar LowerBar", Showing());
    }

    [Fact]
    public void ForestUnlocksFromDesertLevel25AndAStoredUnlockShowsAtMenuStart()
    {
        // 24 is one short: the forest stays locked with nothing stored or reported; at 25 it
        // unlocks, stores ForestUnlock as 1 and reports the achievement.
        PlayerPrefs.SetInt("DesertLevel", 24);
        Load("Menu");
        Menu.SendMessage("ForestLock");
        Assert.False(Menu.ForestB.activeSelf);
        Assert.True(Menu.ForesetLockB.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("ForestUnlock"));
        // Carriage returns are dropped so the check holds for either line ending, and the trailing
        // newline keeps YOUR_ACHIEVEMENT_ID from matching a longer id such as
        // YOUR_ACHIEVEMENT_ID_2.
        Assert.DoesNotContain("achievement unlocked: YOUR_ACHIEVEMENT_ID\n", Printed.Replace("\r", ""));

        PlayerPrefs.SetInt("DesertLevel", 25);
        Menu.SendMessage("ForestLock");
        Assert.True(Menu.ForestB.activeSelf);
        Assert.False(Menu.ForesetLockB.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("ForestUnlock"));
        Assert.Contains("achievement unlocked: YOUR_ACHIEVEMENT_ID\n", Printed.Replace("\r", ""));

        // With DesertLevel back at 0, the reload shows the forest unlocked from the stored
        // ForestUnlock alone.
        PlayerPrefs.SetInt("DesertLevel", 0);
        Load("Menu");
        Assert.True(Menu.ForestB.activeSelf);
        Assert.False(Menu.ForesetLockB.activeSelf);
    }

    [Fact]
    public void MenuSendsTheKillCountToTheLeaderboardAndAsksForThePlayGamesScreens()
    {
        PlayerPrefs.SetInt("TotalDinoKilled", 42);
        Load("Menu");
        Assert.Contains("[Play Games] score 42 sent to YOUR_LEADERBOARD_ID", Printed);
        Menu.SendMessage("ShowLeaderBoardUI");
        Assert.Contains("[Play Games] leaderboards: YOUR_LEADERBOARD_ID best", Printed);
        Menu.SendMessage("ShowAchievementUI");
        Assert.Contains("[Play Games] achievements:", Printed);
    }

    [Fact]
    public void LevelSelectionShowsTheLevelAndItsLockForTheRegion()
    {
        PlayerPrefs.SetInt("DesertLevel", 3);
        PlayerPrefs.SetInt("ForestLevel", 1);
        Load("Menu");
        Assert.Equal("3/50", Levels.DesertLevelCompletedtxt.text);
        Assert.Equal("1/50", Levels.ForestLevelCompletedtxt.text);
        Menu.SendMessage("Sceneselect", "Desert");
        // CurrentLevel selects the saved level, 3: the one-based texts say Level 4 and Reward 400,
        // the label says Lv: 3, the level is open and the indicator moves to lock slot 3.
        Levels.SendMessage("CurrentLevel");
        Assert.Equal(3, LevelSelection.Levelno);
        Assert.Equal("Level 4: hunt every dinosaur", Levels.LevelDesText.text);
        Assert.Equal("Level 4: hunt every dinosaur", LevelSelection.MissionDescriptionText);
        Assert.Equal("Reward 400", Levels.Rewardtext.text);
        Assert.Equal("Lv: 3", Levels.LevelnoTex.text);
        Assert.Equal(Levels.UnlockImage, Levels.LevelStatus.sprite);
        Assert.True(Levels.GoForHunt.interactable);
        Assert.False(Levels.LockSprite[3].activeSelf);
        Assert.Equal(Levels.LockSprite[3].transform.position.x, Levels.Indicator.transform.position.x);
        // The region picture is checked only after a frame.
        Frames(1);
        Assert.Equal(Levels.DesertSprite, Levels.SceneImg.sprite);
    }

    [Fact]
    public void LevelLockFollowsTheSelectedRegionsSavedLevel()
    {
        PlayerPrefs.SetInt("DesertLevel", 3);
        PlayerPrefs.SetInt("ForestLevel", 1);
        Load("Menu");
        Menu.SendMessage("Sceneselect", "Forest");
        // In the forest, saved at 1, level 2 is locked and level 1 playable; in the desert, saved
        // at 3, level 2 is open and level 4 locked.
        Levels.SendMessage("Levelselect", 2);
        Assert.Equal(Levels.LockImage, Levels.LevelStatus.sprite);
        Assert.False(Levels.GoForHunt.interactable);
        Assert.True(Levels.LockSprite[2].activeSelf);
        Levels.SendMessage("Levelselect", 1);
        Assert.True(Levels.GoForHunt.interactable);
        Frames(1);
        Assert.Equal(Levels.ForestSprite, Levels.SceneImg.sprite);

        Menu.SendMessage("Sceneselect", "Desert");
        Levels.SendMessage("Levelselect", 2);
        Assert.True(Levels.GoForHunt.interactable);
        Assert.False(Levels.LockSprite[2].activeSelf);
        Levels.SendMessage("Levelselect", 4);
        Assert.False(Levels.GoForHunt.interactable);
    }

    [Fact]
    public void GoForHuntShowsLoadingWithAnInterstitialThenLoadsTheRegionWithTheBarFilled()
    {
        Load("Menu");
        Menu.SendMessage("Sceneselect", "Forest");
        Levels.SendMessage("Levelselect", 0);
        LevelSelection levels = Levels;
        // Only the loading panel shows, with an interstitial; 0.6 seconds later the forest is
        // loaded with the bar at 100%.
        levels.SendMessage("GoForHuntB");
        Assert.Equal("LoadingPanel", Showing());
        Assert.Contains("[AppLovin] interstitial shown", Printed);
        Wait(0.6f);
        Assert.Equal("Forest", EngineHost.ActiveScene);
        Assert.Equal(1, levels.LoadingBar.fillAmount);
        Assert.Equal("100%", levels.Loadingtext.text);
    }

    [Fact]
    public void LevelScrollbarTakesTheTableValueOfTheRegionsSavedLevel()
    {
        PlayerPrefs.SetInt("DesertLevel", 10);
        Load("Menu");
        Menu.SendMessage("Sceneselect", "Desert");
        Frames(1);
        // An exact float comparison: for a saved level of 10, the scrollbar must hold exactly this
        // value.
        Assert.Equal(0.1895145f, Find<UnityEngine.UI.Scrollbar>("LevelScrollbar").value);
    }

    [Fact]
    public void GunShopSelectsAGunAndBuysItWithEnoughCoins()
    {
        // 1200 coins buy gun 2 at its price of 1000, leaving 200 and storing UNLOCK2 as 1.
        PlayerPrefs.SetInt("TotalScore", 1200);
        Load("Menu");
        GunSelection guns = Guns;
        // Selecting gun 2 shows only the model named Gun 2, gives its button the selected sprite
        // and the others the normal one, and stores GUN as 2.
        guns.SendMessage("SelectGun", 2);
        Assert.Equal(new[] { "Gun 2" }, guns.GunsModel.Where(model => model.activeSelf).Select(model => model.name));
        Assert.Equal(guns.SelectedSprite, guns.ButtonSprite[2].sprite);
        Assert.Equal(guns.NormalSprite, guns.ButtonSprite[0].sprite);
        Assert.Equal(2, PlayerPrefs.GetInt("GUN"));
        guns.SendMessage("GunPriceF");
        Assert.Equal("1000", guns.PriceText.text);
        Assert.Equal("Gun 2", guns.NameText.text);
        Assert.True(guns.BuyButton.activeSelf);
        Assert.False(guns.SelectButton.activeSelf);

        guns.SendMessage("Buy");
        Assert.Equal(200, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(1, PlayerPrefs.GetInt("UNLOCK2"));
        Assert.Contains("[Play Games] achievement unlocked: YOUR_ACHIEVEMENT_ID_2", Printed);
        // Once the gun is bought, the price check shows select instead of buy and hides the gun
        // status.
        guns.SendMessage("GunPriceF");
        Assert.False(guns.BuyButton.activeSelf);
        Assert.True(guns.SelectButton.activeSelf);
        Assert.False(guns.GunStatus.activeSelf);
    }

    [Fact]
    public void BuyingWithTooFewCoinsPlaysNotEnoughAndKeepsTheCoins()
    {
        // 999 is one short of the price; the buy panel's animator goes to NOTENOUGH, and ok moves
        // it to OK.
        PlayerPrefs.SetInt("TotalScore", 999);
        Load("Menu");
        GunSelection guns = Guns;
        guns.SendMessage("SelectGun", 2);
        guns.SendMessage("Buy");
        Assert.Equal(999, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(0, PlayerPrefs.GetInt("UNLOCK2"));
        Assert.True(guns.BuyPanelAnim.GetCurrentAnimatorStateInfo(0).IsName("NOTENOUGH"));
        guns.SendMessage("ok");
        Assert.True(guns.BuyPanelAnim.GetCurrentAnimatorStateInfo(0).IsName("OK"));
    }

    [Fact]
    public void GunCarouselCentresTheSavedGunAndSettlesOnTheNearestButtonAfterADrag()
    {
        PlayerPrefs.SetInt("GUN", 2);
        Load("Menu");
        Frames(1);
        var carousel = Find<ScrollRectSnap>("GunSelection");
        // The expected offsets are -290 times the button index: -580 for gun 2, -870 for 3 and
        // -290 for 1.
        Assert.Equal(-580, carousel.panel.anchoredPosition.x);
        Assert.True(Guns.GunsModel[2].activeSelf);

        carousel.SendMessage("StartDrag");
        // Dragged to -1000 and released, the carousel settles within two seconds on the nearest
        // button, 3 at -870, and stores GUN as 3.
        carousel.panel.anchoredPosition = new Vector2(-1000, 0);
        Frames(1);
        carousel.SendMessage("EndDrag");
        Wait(2);
        Assert.Equal(-870, carousel.panel.anchoredPosition.x);
        Assert.Equal(3, PlayerPrefs.GetInt("GUN"));

        carousel.SendMessage("gotobutton", 1);
        Wait(2);
        Assert.Equal(-290, carousel.panel.anchoredPosition.x);
        Assert.Equal(1, PlayerPrefs.GetInt("GUN"));
    }

    [Fact]
    public void CoinsChangeAndShowAndAFinishedRewardedVideoAddsFifty()
    {
        Load("Menu");
        // Each check follows a frame, in which the coin texts refresh; the rewarded video adds 50,
        // from 120 to 170.
        Menu.SendMessage("AddCoins", 120);
        Frames(1);
        Assert.Equal("120", Menu.MenuCoins.text);
        Assert.Equal("120", Menu.SceneCoinstxt.text);
        Menu.SendMessage("RewardedVideo");
        Frames(1);
        Assert.Equal("170", Menu.MenuCoins.text);
    }

    [Fact]
    public void RewardedAdPanelAddsFiftyWhenTheAdFinishesAndSaysWhenNoneIsReady()
    {
        // Loaded without running a frame, so no ad is ready yet and the not-available panel shows;
        // after one frame the ad plays and pays 50.
        EngineHost.LoadScene("Menu");
        var rewarded = Find<UnityRewardedAds>("UnityRewardedAds");
        rewarded.SendMessage("ShowRewardedAd");
        Assert.True(rewarded.NotAvailAblePanel.activeSelf);
        Assert.Equal(0, rewarded.playerCoins);
        Frames(1);
        rewarded.SendMessage("ShowRewardedAd");
        Assert.Equal(50, rewarded.playerCoins);
    }

    [Fact]
    public void CrossPromotionShowsTheStoredTileAndADownloadAdvancesWrapsAndOpensTheLink()
    {
        PlayerPrefs.SetInt("CrossEnable", 2);
        Load("Menu");
        var promotion = Find<CrossPromoManager>("CrossPromoManager");
        // With CrossEnable at 2 the third tile shows; a download wraps to the first tile, storing
        // 0, and the next one advances to 1, each opening the link.
        Assert.Equal(new[] { false, false, true }, promotion._GameDataPause.Select(tile => tile.activeSelf));
        promotion.SendMessage("DownloadGame", "https://example.org/game");
        Assert.Equal(new[] { true, false, false }, promotion._GameDataPause.Select(tile => tile.activeSelf));
        Assert.Equal(0, PlayerPrefs.GetInt("CrossEnable"));
        Assert.Contains("OpenURL https://example.org/game", Printed);
        promotion.SendMessage("DownloadGame", "https://example.org/game");
        Assert.Equal(1, PlayerPrefs.GetInt("CrossEnable"));
    }

    [Fact]
    public void StoreLinksOpenTheirAddressesAndExitQuits()
    {
        Load("Desert");
        foreach (string link in new[] { "MoreGames", "Rate", "Rabbit", "Duck", "Animal", "Armyshooting" })
        {
            GameObject.Find("GameManager").SendMessage(link);
        }
        Load("Menu");
        foreach (string link in new[] { "MoreGames", "RateUs", "Rabbit", "DinosaurSurvival", "DinosaurJungle" })
        {
            Menu.SendMessage(link);
        }
        // Eleven store links in all: six sent to GameManager in the desert and five to
        // MenuManager.
        Assert.Equal(11, Printed.Split("OpenURL https://play.google.com/store/apps/").Length - 1);
        Assert.Contains("details?id=com.briritor.duckhunting.challenge", Printed);
        Assert.Contains("details?id=com.briritor.dinosaur.hunter.survival.game.jungle", Printed);
        // Quitting is seen through EngineHost.QuitRequested, which the stub's Application.Quit
        // sets.
        Assert.False(EngineHost.QuitRequested);
        Menu.SendMessage("Exit");
        Assert.True(EngineHost.QuitRequested);
    }

    [Fact]
    public void ButtonSoundsPlayTheirClips()
    {
        Load("Menu");
        foreach (string sound in new[] { "PlayButtonSound", "BackButtonSound", "GunSwipeSound" })
        {
            GameObject.Find("Soundmanager").SendMessage(sound);
        }
        Assert.Contains("[Audio] ButtonClick", Printed);
        Assert.Contains("[Audio] BackClick", Printed);
        Assert.Contains("[Audio] GunSwipe", Printed);
    }

    [Fact]
    public void GlobeTurnsWithADragAndSpinsSlowlyOnlyWhileSceneSelectionIsOpen()
    {
        Load("Menu");
        Transform globe = GameObject.Find("Globe").transform;
        Frames(1);
        // The globe stays still until scene selection is open; a 10-pixel drag to the right turns
        // it to 355, two frames of slow spin add one degree to 356, and it stays there once the
        // main menu is back.
        Assert.Equal(0, globe.eulerAngles.z, 3);
        Menu.SendMessage("PanelSelect", "SceneSelectionPanel");
        EngineHost.SetMouse(true, true, new Vector3(100, 100, 0));
        Frames(1);
        EngineHost.SetMouse(false, true, new Vector3(110, 100, 0));
        Frames(1);
        Assert.Equal(355, globe.eulerAngles.z, 3);
        Frames(2);
        Assert.Equal(356, globe.eulerAngles.z, 3);
        Menu.SendMessage("PanelSelect", "MainMenuPanel");
        Frames(2);
        Assert.Equal(356, globe.eulerAngles.z, 3);
    }

    [Fact]
    public void ShownGunSpinsADegreeAFrameAndTheModelsTurnByTheDrag()
    {
        Load("Menu");
        Menu.SendMessage("PanelSelect", "GunSelectionPanel");
        Transform gun = Guns.GunsModel[0].transform;
        Frames(3);
        // Three frames give 3 degrees about y, one a frame; a Mouse X axis of 2 for one frame
        // turns the model holder to 350.
        Assert.Equal(3, gun.localRotation.eulerAngles.y, 3);
        EngineHost.SetAxis("Mouse X", 2);
        Frames(1);
        Assert.Equal(350, Menu.GunsModels.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void GunAchievementsAreSentForEachUnlockedGun()
    {
        Load("Menu");
        PlayerPrefs.SetInt("UNLOCK3", 1);
        PlayerPrefs.SetInt("UNLOCK15", 1);
        // A stored value of 2 does not count as unlocked, so exactly two achievements are
        // reported.
        PlayerPrefs.SetInt("UNLOCK4", 2);
        GameServicesManager.Instance.CallAchievement();
        Assert.Contains("achievement unlocked: YOUR_ACHIEVEMENT_ID_3\n", Printed.Replace("\r", ""));
        Assert.Contains("achievement unlocked: YOUR_ACHIEVEMENT_ID_15\n", Printed.Replace("\r", ""));
        Assert.Equal(2, Printed.Split("achievement unlocked").Length - 1);
    }
}
