using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : EngineTest
{
    static GameManager Game
    {
        get { return Find<GameManager>("GameManager"); }
    }

    static string[] Spawned(string name)
    {
        return EngineHost.SceneObjects.Where(gameObject => gameObject.name == name + "(Clone)").Select(gameObject => gameObject.transform.position.ToString()).ToArray();
    }

    static string[] Points(params int[] numbers)
    {
        return numbers.Select(number => GameObject.Find("W" + number).transform.position.ToString()).ToArray();
    }

    /// <summary>
    /// Opens a desert level with the mission text that level selection hands on.
    /// </summary>
    static void StartLevel(int level)
    {
        MenuManager.Sceneselected = "Desert";
        LevelSelection.Levelno = level;
        LevelSelection.MissionDescriptionText = "Level " + (level + 1) + ": hunt every dinosaur";
        LevelSelection.LvLRewardText = "Reward " + (level + 1) * 100;
        Load("Desert");
    }

    [Fact]
    public void LevelStartSpawnsThatLevelsDinosaursAndTheFourDefendersOnTheIntroPanel()
    {
        StartLevel(2);

        Assert.Equal(Points(3, 1), Spawned("STEGOSAURUS"));
        Assert.Equal(Points(10), Spawned("Comp"));
        Assert.Equal(Points(6), Spawned("Dime"));
        Assert.Equal(Points(9, 21), Spawned("Gastron"));
        Assert.Equal(2, EngineHost.SceneObjects.Count(gameObject => gameObject.tag == "Dino" && gameObject.activeInHierarchy));
        Assert.True(Game.IntroPanel.activeSelf);
        Assert.False(Game.GamePanel.activeSelf);
        Assert.Equal("Level 3: hunt every dinosaur", Game.MissionDescriptionText.text);
        Assert.Equal("Reward 300", Game.LvlRewardText.text);
        Assert.Contains("[AppLovin] banner shown", Printed);
    }

    [Fact]
    public void CrosshairShowsTheHealthOfTheDinoUnderItAndHidesOnAnythingElse()
    {
        StartLevel(0);
        Game.SendMessage("StartGame");
        var crosshair = Find<RaycastTodedect>("MainCamera");
        GameObject dino = GameObject.FindWithTag("Dino");
        dino.GetComponent<EnemyHealth>().hitpoints = 60;
        dino.transform.position = crosshair.transform.position + new Vector3(0, 0, 20);
        Frames(1);
        Assert.True(crosshair.HealthBar.activeSelf);
        Assert.True(crosshair.detected);
        Assert.Equal(60, crosshair.Health.value);

        GameObject.Find("Comp(Clone)").transform.position = crosshair.transform.position + new Vector3(0, 0, 10);
        Frames(1);
        Assert.False(crosshair.HealthBar.activeSelf);
        Assert.False(crosshair.detected);
    }
}
