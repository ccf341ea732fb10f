/*
 * Unity components are built on bare GameObjects, frames or seconds are advanced through the
 * EngineTest helpers, and the effects are checked on transforms, animator parameters and states,
 * and the printed text. Input comes only from EngineHost axes and keys set just before the frame
 * that should read them. Each test wires every reference its script reads, since no scene supplies
 * them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Scripts that no scene of the game holds, tested on the few objects that they read.
/// </summary>
public class SampleScriptTests : EngineTest
{
    [Fact]
    public void PanelShowsTheNamedPanelAloneBackHidesAllAndAnUnknownNameChangesNothing()
    {
        var manager = new GameObject("Manager").AddComponent<Manager>();
        // The seven names are split on spaces, and the tuple assignments below rely on this order,
        // so a name must not be moved without moving its index.
        GameObject[] panels = "SocialSharingPanel InAppPanel GeneralPlayServicesPanel LeaderBoardPanel FriendsLoadingPanel DailyBonusPanel AdsPanel".Split(' ').Select(name => new GameObject(name)).ToArray();
        (manager.SocialSharingPanel, manager.InAppPanel, manager.GeneralPlayServicesPanel) = (panels[0], panels[1], panels[2]);
        (manager.LeaderBoardPanel, manager.FriendsLoadingPanel, manager.DailyBonusPanel, manager.AdsPanel) = (panels[3], panels[4], panels[5], panels[6]);
        // Lists the names of the active panels in array order, so an empty string means every
        // panel is hidden.
        string Showing() => string.Join(" ", panels.Where(panel => panel.activeSelf).Select(panel => panel.name));
        Frames(1);

        manager.SendMessage("Panel", "LeaderBoardPanel");
        Assert.Equal("LeaderBoardPanel", Showing());
        // This name matches no panel, and the assertion expects the shown panel to stay exactly as
        // it was.
        manager.SendMessage("Panel", "Settings");
        Assert.Equal("LeaderBoardPanel", Showing());
        manager.SendMessage("Panel", "Back");
        Assert.Equal("", Showing());
    }

    [Fact]
    public void OrbitCameraEasesTowardTheDragAnglesWithinTheLimitsAndTheSliderZoom()
    {
        var orbit = new GameObject("OrbitCamera").AddComponent<EVP.CamOrbit>();
        orbit.target = new GameObject("Target").transform;
        orbit.ZoomSlider = new GameObject("Zoom").AddComponent<Slider>();
        // The slider value of 20 is the zoom distance the camera should settle at by the end of
        // the test.
        orbit.ZoomSlider.value = 20;
        float Distance() => Vector3.Distance(orbit.transform.position, orbit.target.position);

        Frames(1);
        // After one frame the distance is expected at 10 plus 40 times FrameTime, so a frame time
        // of 0.02 gives 10.8.
        Assert.Equal(10 + 10 * 4 * FrameTime, Distance(), 3);
        EngineHost.SetAxis("Mouse Y", -100);
        EngineHost.SetAxis("Mouse X", 2);
        Frames(1);
        Assert.InRange(orbit.transform.eulerAngles.x, 5, 20);
        Wait(5);
        // After five seconds the pitch is expected to settle at 80 despite the large negative
        // vertical drag, with yaw at 10 and distance at the slider's 20.
        Assert.Equal(80, orbit.transform.eulerAngles.x, 1);
        Assert.Equal(10, orbit.transform.eulerAngles.y, 1);
        Assert.Equal(20, Distance(), 1);
    }

    [Fact]
    public void DinoAI2PatrolsRunsBeyondFifteenAndAttacksWithinFifteen()
    {
        var game = new GameObject("GameManager").AddComponent<GameManager>();
        (game.enabled, game.GamePanel) = (false, new GameObject("GamePanel"));
        var view = new GameObject("MainCamera") { tag = "MainCamera" };
        view.AddComponent<RaycastTodedect>().enabled = false;
        Transform player = new GameObject("Player") { tag = "Player" }.transform;
        // Creates thirty objects named W1 to W30, fifty units apart along x.
        for (int point = 1; point <= 30; point++)
        {
            new GameObject("W" + point).transform.position = new Vector3(point * 50, 0, 0);
        }
        var body = new GameObject("Raptor");
        var ai = body.AddComponent<DinoAI2>();
        (ai.agent, ai.Anim, ai.Audio, ai.HealthInPercent) = (body.AddComponent<NavMeshAgent>(), body.AddComponent<Animator>(), body.AddComponent<AudioSource>(), 100);
        bool Playing(string state) => ai.Anim.GetCurrentAnimatorStateInfo(0).IsName(state);
        // PlayerAlive is static, so its value carries over between tests and must be set here
        // before the first frame.
        GameManager.PlayerAlive = true;
        player.position = new Vector3(0, 0, 40);
        Frames(1);
        Assert.True(Playing("Walk"));
        // Vectors are compared through ToString, so float differences below its printed precision
        // do not fail the check.
        Assert.Equal(ai.WayPoints[ai.index].transform.position.ToString(), ai.agent.destination.ToString());

        // Seventeen units is beyond fifteen, so the raptor is expected to run at speed 8; at ten
        // units it should attack and stand still.
        player.position = body.transform.position + new Vector3(0, 0, 17);
        Frames(1);
        Assert.True(Playing("Run"));
        Assert.Equal(8, ai.agent.speed);
        player.position = body.transform.position + new Vector3(0, 0, 10);
        Frames(1);
        Assert.True(Playing("Attack"));
        Assert.Equal(0, ai.agent.speed);
        ai.HealthInPercent = 50;
        player.position = body.transform.position + new Vector3(0, 0, 40);
        Frames(1);
        Assert.True(Playing("Run"));
    }

    [Fact]
    public void KeyboardDinosaurMovesByTheAxesActsByKeysAndAStateExitClearsAttackAndHurt()
    {
        var body = new GameObject("Euoplocephalus");
        var animator = body.AddComponent<Animator>();
        body.AddComponent<Linker>().Euoplocephalus = body.AddComponent<Move>();
        body.AddComponent<Actions>();
        Frames(1);
        Assert.True(animator.GetBool("IsIdle"));
        EngineHost.SetAxis("Vertical", 1);
        Frames(1);
        Assert.Equal(2 * FrameTime, body.transform.position.z, 4);
        Assert.True(animator.GetBool("IsWalking"));
        EngineHost.SetAxis("Vertical", 1);
        EngineHost.SetAxis("Horizontal", 1);
        EngineHost.Hold(KeyCode.LeftShift);
        Frames(1);
        // Positions are cumulative, so this frame added 3 times FrameTime to the earlier 2.
        Assert.Equal(5 * FrameTime, body.transform.position.z, 3);
        Assert.Equal(75 * FrameTime, body.transform.eulerAngles.y, 3);
        Assert.True(animator.GetBool("IsRunning") && !animator.GetBool("IsWalking"));
        // No axis is set for this frame, and after this second Hold the test expects idle instead
        // of running.
        EngineHost.Hold(KeyCode.LeftShift);
        Frames(1);
        Assert.True(animator.GetBool("IsIdle") && !animator.GetBool("IsRunning"));

        EngineHost.Press(KeyCode.A);
        Frames(1);
        Assert.True(animator.GetBool("IsAttacking"));
        Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("Attack"));
        EngineHost.Press(KeyCode.H);
        EngineHost.Press(KeyCode.D);
        Frames(1);
        Assert.True(animator.GetBool("IsHurting") && animator.GetBool("IsDying"));
        // While hurt and dying, vertical input is expected to leave z unchanged.
        float reached = body.transform.position.z;
        EngineHost.SetAxis("Vertical", 1);
        Frames(1);
        Assert.Equal(reached, body.transform.position.z);
        // The state-exit callback is invoked by hand on layer 0, which should clear attack and
        // hurt but keep dying until Escape brings Rebirth.
        new AnimationFinish().OnStateExit(animator, animator.GetCurrentAnimatorStateInfo(0), 0);
        Assert.False(animator.GetBool("IsAttacking") || animator.GetBool("IsHurting"));
        Assert.True(animator.GetBool("IsDying"));
        EngineHost.Press(KeyCode.Escape);
        Frames(1);
        Assert.False(animator.GetBool("IsDying"));
        Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("Rebirth"));
    }

    [Fact]
    public void AdMobSampleTabDrivesBannersInterstitialsAndRewardedVideo()
    {
        var tab = new GameObject("AdMobTab").AddComponent<demo>();
        Frames(1);
        // Each name is a method called through SendMessage, so the spellings must match the
        // methods as they stand; ShowInterstitialAd appears twice on purpose.
        foreach (string button in ("BannerShow ChnagePostToMiddle ChangePostRandom BannerRefresh BannerHide BannerDestroy SmartBannerShow SmartBannerRefresh " +
            "SmartBannerHide SmartBannerDestroy FullBannerShow BannerHideFull BannerLeaderboarShow BannerHideLeaderboard BannerMediamShow BannerHideMediamRect " +
            "LoadInterstitialAd ShowInterstitialAd ShowInterstitialAd StartInterstitialAd LoadRewardedVideoAd ShowRewardedVideoAd").Split(' '))
        {
            tab.SendMessage(button);
        }
        foreach (string size in new[] { "BANNER banner at UpperCenter", "SMART_BANNER banner at LowerCenter", "FULL_BANNER banner at UpperCenter", "LARGE_BANNER banner at UpperCenter", "MEDIUM_RECTANGLE banner at LowerRight" })
        {
            Assert.Contains("created: " + size, Printed);
        }
        Assert.Contains("moved to MiddleCenter", Printed);
        // Splitting counts occurrences: text holding " refreshed" twice splits into three pieces,
        // so subtracting one gives 2.
        Assert.Equal(2, Printed.Split(" refreshed").Length - 1);
        Assert.Equal(5, Printed.Split(" hidden").Length - 1);
        Assert.Equal(2, Printed.Split(" destroyed").Length - 1);
        // The count of 2 matches the two ShowInterstitialAd sends above.
        Assert.Equal(2, Printed.Split("[AdMob] interstitial shown").Length - 1);
        Assert.Contains("[AdMob] rewarded video shown", Printed);
    }
}
