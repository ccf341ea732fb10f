using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
    [Fact]
    public void SplashAsksPlayGamesToConnectAndOpensTheMenuAfterThreeSeconds()
    {
        Load("Loading");
        Assert.Contains("[Play Games] connecting", Printed);
        Wait(2.9f);
        Assert.Equal("Loading", EngineHost.ActiveScene);
        Wait(0.2f);
        Assert.Equal("Menu", EngineHost.ActiveScene);
    }
}
