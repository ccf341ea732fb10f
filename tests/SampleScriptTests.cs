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
}
