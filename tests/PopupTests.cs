using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PopupTests : EngineTest
{
    [Fact]
    public void ScorePopupRisesEachFrameAndItsCanvasIsDestroyedAfterDeviateTime()
    {
        var canvas = new GameObject("ScoreCanvas");
        var label = new GameObject("ScoreText");
        label.transform.SetParent(canvas.transform);
        var popup = label.AddComponent<ScoreSize>();
        popup.convas = canvas;
        popup.scoretext = label.AddComponent<Text>();

        Frames(2);
        float height = label.transform.localPosition.y;
        Frames(1);
        Assert.Equal(height + 7, label.transform.localPosition.y, 3);
        Wait(popup.DeviateTime + 2 * FrameTime);
        Assert.True(canvas == null);
        Assert.Null(GameObject.Find("ScoreCanvas"));
    }
}
