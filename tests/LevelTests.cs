/*
 * Plays the Desert scene frame by frame through EngineTest's helpers and checks GameManager's
 * panels, its scoring and PlayerPrefs progress, and the dinosaur, defender, crosshair, popup and
 * camera scripts in the scene. Most tests enter through StartLevel, which fills the statics that
 * level selection would leave behind, then send messages such as StartGame or Gamepanel to
 * GameManager and advance time with Frames or Wait. Objects are compared by their printed
 * positions, so Spawned and Points turn both sides into strings of the same form. Timed checks
 * bracket a deadline, e.g. Wait(2.8f) then Wait(0.4f) around three seconds.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class LevelTests : EngineTest
{
    /// <summary>
    /// Looked up again on each use, so after a scene load it finds the new scene's GameManager.
    /// </summary>
    static GameManager Game
    {
        get { return Find<GameManager>("GameManager"); }
    }

    /// <summary>
    /// Prefab instances carry a (Clone) suffix; their positions are listed in scene order, so
    /// Assert.Equal against Points also checks the order of the spawns.
    /// </summary>
    static string[] Spawned(string name)
    {
        return EngineHost.SceneObjects.Where(gameObject => gameObject.name == name + "(Clone)").Select(gameObject => gameObject.transform.position.ToString()).ToArray();
    }

    /// <summary>
    /// Positions of the waypoints named W plus each number, in the order given; e.g. Points(3, 1)
    /// gives W3's position, then W1's.
    /// </summary>
    static string[] Points(params int[] numbers)
    {
        return numbers.Select(number => GameObject.Find("W" + number).transform.position.ToString()).ToArray();
    }

    /// <summary>
    /// Opens a desert level with the mission text that level selection hands on.
    /// </summary>
    static void StartLevel(int level)
    {
        // The texts use the one-based level, so level 2 shows "Level 3: hunt every dinosaur" and
        // "Reward 300".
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

        // Level 2 is expected to bring two stegosauruses and four defenders (one Comp, one Dime,
        // two Gastron); only the two stegosauruses count as active Dino-tagged objects.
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
        // Put 20 units along z from the camera, so that the crosshair's slider reads the dino's 60
        // hitpoints.
        dino.transform.position = crosshair.transform.position + new Vector3(0, 0, 20);
        Frames(1);
        Assert.True(crosshair.HealthBar.activeSelf);
        Assert.True(crosshair.detected);
        Assert.Equal(60, crosshair.Health.value);

        // The defender is put nearer, at 10 units on the same line, so the crosshair meets it
        // first, and the bar is expected to hide.
        GameObject.Find("Comp(Clone)").transform.position = crosshair.transform.position + new Vector3(0, 0, 10);
        Frames(1);
        Assert.False(crosshair.HealthBar.activeSelf);
        Assert.False(crosshair.detected);
    }

    [Fact]
    public void StartGameShowsTheGamePanelAndHudWithThePlayerAtASpawnPoint()
    {
        StartLevel(0);
        Assert.False(Game.Player.activeSelf);
        Game.SendMessage("StartGame");
        Assert.True(GameManager.PlayerAlive);
        Assert.True(Game.GamePanel.activeSelf && Game.HudPanel.activeSelf);
        Assert.False(Game.IntroPanel.activeSelf || Game.IntroCam.activeSelf);
        Assert.True(Game.Player.activeSelf);
        // Compared as strings, because the player only has to sit exactly on one of several spawn
        // points.
        Assert.Contains(Game.Player.transform.position.ToString(), Game.PlayerSpawnPoint.Select(point => point.transform.position.ToString()));
        Assert.Equal("Level 1: hunt every dinosaur", Game.MissionGPtext.text);
    }

    [Fact]
    public void PauseShowsThePausePanelWithTheRewardAndAnUnknownPanelChangesNothing()
    {
        StartLevel(0);
        Game.SendMessage("StartGame");
        GameManager.currentScore = 30;
        // Pausing also marks the player as not alive; a panel name that Gamepanel does not know,
        // such as Shop, leaves the pause panel up.
        Game.SendMessage("Gamepanel", "PausePanel");
        Assert.True(Game.Pausepanel.activeSelf);
        Assert.False(Game.GamePanel.activeSelf || Game.HudPanel.activeSelf);
        Assert.False(GameManager.PlayerAlive);
        Assert.Equal("REWARD :30", Game.PPTotalcoinstext.text);
        Game.SendMessage("Gamepanel", "Shop");
        Assert.True(Game.Pausepanel.activeSelf);

        // A level cleared just before the pause completes only after play resumes.
        Game.SendMessage("Gamepanel", "GamePanel");
        // One second passes in play, then three paused without the complete panel; the 3.2 seconds
        // after resuming are expected to bring it up.
        GameObject.FindWithTag("Dino").GetComponent<EnemyHealth>().hitpoints = 0;
        Wait(1);
        Game.SendMessage("Gamepanel", "PausePanel");
        Wait(3);
        Assert.True(Game.Pausepanel.activeSelf);
        Assert.False(Game.LevelCompletePanel.activeSelf);
        Game.SendMessage("Gamepanel", "GamePanel");
        Wait(3.2f);
        Assert.True(Game.LevelCompletePanel.activeSelf);
    }

    [Fact]
    public void ClearingTheLevelShowsTheCompletePanelOnceAfterThreeSecondsAndBanksTheRewardOnce()
    {
        // The level's reward of 20 is banked once: 100 becomes 120 and stays 120 after four more
        // seconds.
        PlayerPrefs.SetInt("TotalScore", 100);
        StartLevel(0);
        Game.SendMessage("StartGame");
        GameObject.FindWithTag("Dino").GetComponent<EnemyHealth>().hitpoints = 0;
        Wait(2.8f);
        Assert.False(Game.LevelCompletePanel.activeSelf);
        Wait(0.4f);
        Assert.True(Game.LevelCompletePanel.activeSelf);
        Assert.False(Game.GamePanel.activeSelf);
        Assert.Equal("REWARD :20", Game.LCTotalCoins.text);
        Assert.Equal(120, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(1, PlayerPrefs.GetInt("DesertLevel"));
        Assert.Contains("[Play Games] achievement YOUR_DESERT_ACHIEVEMENT_ID +2 steps", Printed);
        Wait(4);
        Assert.Equal(120, PlayerPrefs.GetInt("TotalScore"));
        // Split gives one more piece than matches, so 2 means that the LevelComplete sound played
        // exactly once.
        Assert.Equal(2, Printed.Split("[Audio] LevelComplete").Length);
    }

    [Fact]
    public void LevelProgressRisesOnlyWhenTheClearedLevelIsTheRegionsFurthest()
    {
        // Clearing index 1 while DesertLevel is 3 leaves it at 3 with no achievement; clearing
        // index 2 while ForestLevel is 2 raises it to 3.
        PlayerPrefs.SetInt("DesertLevel", 3);
        PlayerPrefs.SetInt("ForestLevel", 2);
        StartLevel(1);
        // Sent without StartGame or any kill, to run the completion step directly.
        Game.SendMessage("Gamepanel", "LevelCompletePanel");
        Assert.Equal(3, PlayerPrefs.GetInt("DesertLevel"));
        Assert.DoesNotContain("ACHIEVEMENT_ID +2", Printed);

        MenuManager.Sceneselected = "Forest";
        LevelSelection.Levelno = 2;
        Game.SendMessage("Gamepanel", "LevelCompletePanel");
        Assert.Equal(3, PlayerPrefs.GetInt("ForestLevel"));
        Assert.Equal(3, PlayerPrefs.GetInt("DesertLevel"));
        Assert.Contains("[Play Games] achievement YOUR_FOREST_ACHIEVEMENT_ID +2 steps", Printed);
    }

    [Fact]
    public void PlayerAtZeroHitpointsGetsTheGameOverPanelWithTheRewardBankedAndItsSound()
    {
        StartLevel(0);
        Game.SendMessage("StartGame");
        // The last dinosaur falls a second before the player does: the game-over panel stays.
        GameObject.FindWithTag("Dino").GetComponent<EnemyHealth>().hitpoints = 0;
        Wait(1);
        // Set after the kill, so the 40 shown and banked comes from this value.
        GameManager.currentScore = 40;
        // The game-over panel is expected within two frames, and three more seconds must neither
        // swap it for level complete nor raise DesertLevel.
        Game.Player.GetComponent<playercontroller>().hitpoints = 0;
        Frames(2);
        Assert.True(Game.GameOverPanel.activeSelf);
        Assert.False(Game.GamePanel.activeSelf || GameManager.PlayerAlive);
        Assert.Equal("REWARD :40", Game.GOTotalCoins.text);
        Assert.Equal(40, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(2, Printed.Split("[Audio] GameOver").Length);
        Wait(3);
        Assert.True(Game.GameOverPanel.activeSelf);
        Assert.False(Game.LevelCompletePanel.activeSelf);
        Assert.Equal(40, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(0, PlayerPrefs.GetInt("DesertLevel"));
    }

    [Fact]
    public void RestartNextAndMenuShowLoadingFillTheBarAndLoadTheirScenes()
    {
        StartLevel(0);
        GameManager game = Game;
        // Each of Restart, Next and Menu is expected to show loading and, within 0.6 seconds, load
        // its scene with the bar full.
        game.SendMessage("Restart");
        Assert.True(game.LoadinPanel.activeSelf);
        Assert.False(game.IntroPanel.activeSelf);
        Wait(0.6f);
        Assert.Equal("Desert", EngineHost.ActiveScene);
        // A destroyed object compares equal to null, as in Unity, so the old scene is gone, while
        // the stale component still holds its last bar and text values.
        Assert.True(game.GamePanel == null);
        Assert.Equal(1, game.LoadingBar.fillAmount);
        Assert.Equal("100%", game.LoadingText.text);

        Frames(1);
        Game.SendMessage("Next");
        Wait(0.6f);
        Assert.Equal("Menu", EngineHost.ActiveScene);
        Frames(1);
        Assert.True(Find<MenuManager>("MenuManager").SceneSelectionPanel.activeSelf);

        StartLevel(0);
        Game.SendMessage("Menu");
        Wait(0.6f);
        Frames(1);
        Assert.Equal("Menu", EngineHost.ActiveScene);
        Assert.True(Find<MenuManager>("MenuManager").MainMenuPanel.activeSelf);
    }

    [Fact]
    public void DinoPatrolsIdlesByItsTimerAndChasesAndBitesANearPlayer()
    {
        StartLevel(0);
        Frames(1);
        GameObject dino = GameObject.FindWithTag("Dino");
        var ai = dino.GetComponent<DinoAI>();
        // True when layer 0 of the dino's animator is in the named state.
        bool Playing(string state) => ai.Anim.GetCurrentAnimatorStateInfo(0).IsName(state);
        (ai.index, ai.Timer) = (29, 20);
        Frames(1);
        Assert.True(Playing("Walk"));
        Assert.Equal(GameObject.Find("W30").transform.position.ToString(), ai.agent.destination.ToString());
        dino.transform.position = ai.agent.destination;
        Frames(1);
        Assert.True(Playing("Idle"));
        Assert.Equal(0, ai.agent.speed);
        Assert.True(ai.Timer < 20);
        ai.Timer = 5;
        Frames(1);
        Assert.True(Playing("Walk"));
        Assert.False(dino.GetComponent<MapMarker>().enabled);

        Game.SendMessage("StartGame");
        Frames(1);
        Assert.True(dino.GetComponent<MapMarker>().enabled);
        Transform player = Game.Player.transform;
        // At 20 units the dino chases, with the player's position as its destination; at 3 units
        // it attacks.
        player.position = dino.transform.position + new Vector3(0, 0, 20);
        Frames(1);
        Assert.True(Playing("Run"));
        Assert.Equal(player.position.ToString(), ai.agent.destination.ToString());
        player.position = dino.transform.position + new Vector3(0, 0, 3);
        Frames(3);
        Assert.True(Playing("Attack"));
        // 97 after three frames, then 95 after one double-length frame, so the damage follows the
        // frame time rather than the number of frames.
        Assert.Equal(97, player.GetComponent<playercontroller>().hitpoints);
        // One frame twice as long bites as hard as two frames.
        EngineHost.Frame(2 * FrameTime);
        Assert.Equal(95, player.GetComponent<playercontroller>().hitpoints, 3);
        Assert.Contains("[Audio] Roar", Printed);
        // The player is far off, but with hitpoints set to 90 the dino is expected to keep
        // running.
        player.position = dino.transform.position + new Vector3(0, 0, 80);
        ai._health.hitpoints = 90;
        Frames(1);
        Assert.True(Playing("Run"));
    }

    [Fact]
    public void DinosaurDeathLeavesABodyAScorePopupAndBloodAndCountsTheKill()
    {
        PlayerPrefs.SetInt("TotalDinoKilled", 5);
        StartLevel(0);
        Game.SendMessage("StartGame");
        GameObject dino = GameObject.FindWithTag("Dino");
        dino.GetComponent<EnemyHealth>().hitpoints = -3;
        Frames(1);
        // A destroyed object compares equal to null, so the dino was removed within the frame.
        Assert.True(dino == null);
        Assert.NotNull(GameObject.Find("DeadBody(Clone)"));
        Assert.NotNull(GameObject.Find("Blood(Clone)"));
        // Hitpoints below zero count as death too: 20 goes to the level score, and TotalDinoKilled
        // goes from 5 to 6.
        Assert.Equal("+20", Find<Text>("ScorePopupText").text);
        Assert.Equal(20, GameManager.currentScore);
        Assert.Equal(6, PlayerPrefs.GetInt("TotalDinoKilled"));

        GameObject defender = GameObject.Find("Comp(Clone)");
        // A defender kill adds 10, from 20 to 30, and is counted as a kill too.
        defender.GetComponent<EnemyHealth>().hitpoints = 0;
        Frames(1);
        Assert.True(defender == null);
        Assert.Equal(30, GameManager.currentScore);
        Assert.Equal(7, PlayerPrefs.GetInt("TotalDinoKilled"));

        // A DinoAI2 built by hand with the stegosaurus prefab's body, popup and blood; its score
        // of 15 is expected to go to TotalScore while the level score stays 30.
        var body = new GameObject("Raptor");
        var raptor = body.AddComponent<DinoAI2>();
        DinoAI prefab = Game.STEGOSAURUS.GetComponent<DinoAI>();
        (raptor.agent, raptor.Anim, raptor.Audio) = (body.AddComponent<NavMeshAgent>(), body.AddComponent<Animator>(), body.AddComponent<AudioSource>());
        (raptor.DeadBody, raptor.ScorePop, raptor.Blood, raptor.score) = (prefab.DeadBody, prefab.ScorePop, prefab.Blood, 15);
        body.AddComponent<EnemyHealth>().hitpoints = 0;
        Frames(1);
        Assert.True(body == null);
        Assert.Equal(15, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(30, GameManager.currentScore);
        Assert.Equal(8, PlayerPrefs.GetInt("TotalDinoKilled"));
    }

    [Fact]
    public void DefenderWalksWhenCalmRunsFromANearPlayerOrWhenHurtAndNeverAttacks()
    {
        StartLevel(0);
        Frames(1);
        var defender = GameObject.Find("Comp(Clone)").GetComponent<DinoDefendAI>();
        (defender.index, defender.Timer) = (29, 20);
        Frames(1);
        Assert.True(defender.Anim.IsPlaying("Walk"));
        Game.SendMessage("StartGame");
        Transform player = Game.Player.transform;
        // At 40 units the defender walks at speed 4; at 10 it runs at 8 toward W30, its next
        // waypoint, not toward the player.
        player.position = defender.transform.position + new Vector3(0, 0, 40);
        Frames(1);
        Assert.True(defender.Anim.IsPlaying("Walk"));
        Assert.Equal(4, defender.agent.speed);
        player.position = defender.transform.position + new Vector3(0, 0, 10);
        Frames(1);
        Assert.True(defender.Anim.IsPlaying("Run"));
        Assert.Equal(8, defender.agent.speed);
        Assert.Equal(GameObject.Find("W30").transform.position.ToString(), defender.agent.destination.ToString());
        player.position = defender.transform.position + new Vector3(0, 0, 40);
        defender.HealthInPercent = 50;
        Frames(1);
        Assert.True(defender.Anim.IsPlaying("Run"));
        // Even 2 units away for five frames it never attacks, and the player keeps 100 hitpoints.
        player.position = defender.transform.position + new Vector3(0, 0, 2);
        Frames(5);
        Assert.False(defender.Anim.IsPlaying("Attack"));
        Assert.Equal(100, player.GetComponent<playercontroller>().hitpoints);
    }

    [Fact]
    public void HeadShotLeavesABodyAndHeadScoreAddsFiftyAndAKillAndRemovesTheDinosaur()
    {
        PlayerPrefs.SetInt("TotalScore", 10);
        StartLevel(0);
        Game.SendMessage("StartGame");
        GameObject dino = GameObject.FindWithTag("Dino");
        var head = dino.GetComponentInChildren<HeadDeath>();
        Assert.True(head.HeadIcon.activeSelf);
        Frames(1);
        Assert.False(head.HeadIcon.activeSelf);

        // Death is sent to the head part directly: the dino is removed, 50 goes to TotalScore (10
        // to 60) and the kill is counted.
        head.SendMessage("Death");
        Frames(1);
        Assert.True(dino == null);
        Assert.NotNull(GameObject.Find("DeadBody(Clone)"));
        Assert.Equal("HEADSHOT +50", Find<Text>("HeadScorePopupText").text);
        Assert.Equal(60, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(1, PlayerPrefs.GetInt("TotalDinoKilled"));
    }

    [Fact]
    public void ScorePopupRisesEachFrameAndItsCanvasIsDestroyedAfterDeviateTime()
    {
        StartLevel(0);
        GameObject.FindWithTag("Dino").GetComponent<EnemyHealth>().hitpoints = 0;
        Frames(1);
        GameObject popup = GameObject.Find("ScorePopup(Clone)");
        Transform label = popup.GetComponentInChildren<ScoreSize>().transform;
        Frames(1);
        // Measured after one frame, so that the rise is timed between two frames: 7 units a frame.
        float height = label.localPosition.y;
        Frames(1);
        Assert.Equal(height + 7, label.localPosition.y, 3);
        // The popup still exists after these 3.9 seconds; the 0.1 seconds after that cross its
        // destroy time.
        Wait(3.9f);
        Assert.True(popup != null);
        Wait(0.1f);
        Assert.True(popup == null);
    }

    [Fact]
    public void IntroCameraFollowsADinoAtItsDistanceAndHeightLookingAtIt()
    {
        StartLevel(0);
        Wait(2);
        Transform view = Game.IntroCam.transform;
        Transform target = view.GetComponent<PlayerCamera>().target;
        Assert.Equal(GameObject.FindWithTag("Dino"), target.gameObject);
        // The camera is expected 15 units from the target across the ground and 5 units above it,
        // facing it.
        Vector3 offset = target.position - view.position;
        float across = (float)System.Math.Sqrt(offset.x * offset.x + offset.z * offset.z);
        Assert.Equal(15, across, 0.2f);
        Assert.Equal(target.position.y + 5, view.position.y, 0.05f);
        // The offset divided by its length gives the unit direction to the target, compared with
        // the camera's forward.
        Vector3 look = offset * (1 / Vector3.Distance(offset, Vector3.zero));
        Assert.Equal(0, Vector3.Distance(look, view.forward), 0.02f);
    }
}
