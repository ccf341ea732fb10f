using System.Linq;
using UnityEngine;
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
        GameObject[] panels = "SocialSharingPanel InAppPanel GeneralPlayServicesPanel LeaderBoardPanel FriendsLoadingPanel DailyBonusPanel AdsPanel".Split(' ').Select(name => new GameObject(name)).ToArray();
        (manager.SocialSharingPanel, manager.InAppPanel, manager.GeneralPlayServicesPanel) = (panels[0], panels[1], panels[2]);
        (manager.LeaderBoardPanel, manager.FriendsLoadingPanel, manager.DailyBonusPanel, manager.AdsPanel) = (panels[3], panels[4], panels[5], panels[6]);
        string Showing() => string.Join(" ", panels.Where(panel => panel.activeSelf).Select(panel => panel.name));
        Frames(1);

        manager.SendMessage("Panel", "LeaderBoardPanel");
        Assert.Equal("LeaderBoardPanel", Showing());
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
        orbit.ZoomSlider.value = 20;
        float Distance() => Vector3.Distance(orbit.transform.position, orbit.target.position);

        Frames(1);
        Assert.Equal(10 + 10 * 4 * FrameTime, Distance(), 3);
        EngineHost.SetAxis("Mouse Y", -100);
        EngineHost.SetAxis("Mouse X", 2);
        Frames(1);
        Assert.InRange(orbit.transform.eulerAngles.x, 5, 20);
        Wait(5);
        Assert.Equal(80, orbit.transform.eulerAngles.x, 1);
        Assert.Equal(10, orbit.transform.eulerAngles.y, 1);
        Assert.Equal(20, Distance(), 1);
    }
}
