/*
 * Builds each scene's objects in code when the host loads a scene by name. Build picks a builder
 * for the name. Menu wires the menu scripts, Level wires the hunting level, and the small helpers
 * at the end create, place, parent and label each object. Creation order matters where one script
 * relies on another being set up first: AdsManager is made first in both scenes, and IntroCam is
 * made after GameManager. Fields are filled from parallel arrays sized by LevelCount and GunCount,
 * so one index names the same level or gun in each array. Most panels start inactive, so a scene
 * opens on its main or intro panel.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// The engine's part of each scene: creates the objects that the scene file holds, with the fields
/// that the scripts read set as in the Inspector. There is no art: sprites, clips and models are
/// blank placeholders, and level content is generated text.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Sizes LevelDes, LevelReward and LockSprite, one entry per level.
    /// </summary>
    public const int LevelCount = 50;
    /// <summary>
    /// Sizes GunName, GunPrice, GunsModel, the shop buttons and ButtonSprite in step, so index i in
    /// each is the same gun.
    /// </summary>
    public const int GunCount = 16;

    /// <summary>
    /// The host's code for each scene name that the scripts load.
    /// </summary>
    public static void Build(string scene)
    {
        // A scene name not listed here builds no objects.
        switch (scene)
        {
            case "Loading":
                Make("Loading").AddComponent<Loading>();
                break;
            case "Menu":
                Menu();
                break;
            // Desert and Forest fall through to one builder, so the objects made do not depend on
            // which region is loaded.
            case "Desert":
            case "Forest":
                Level();
                break;
        }
    }

    static void Menu()
    {
        // Created first, as the script execution order runs AdsManager before the scripts that use
        // AdsManager.Instance.
        Make("AdsManager").AddComponent<AdsManager>();

        // LevelSelection sits beside MenuManager, since GoForHuntB reaches PanelSelect by SendMessage.
        GameObject holder = Make("MenuManager");
        var menu = holder.AddComponent<MenuManager>();
        var levels = holder.AddComponent<LevelSelection>();
        // Only MainMenuPanel is created active; the other panels and bars pass false, so the menu
        // opens on the main panel.
        menu.MainMenuPanel = Make("MainMenuPanel");
        menu.GunSelectionPanel = Make("GunSelectionPanel", null, false);
        menu.SceneSelectionPanel = Make("SceneSelectionPanel", null, false);
        menu.LevelSelectionPanel = Make("LevelSelectionPanel", null, false);
        menu.LoadingPanel = Make("LoadingPanel", null, false);
        menu.UpperBar = Make("UpperBar", null, false);
        menu.LowerBar = Make("LowerBar", null, false);
        menu.GunsModels = Make("GunsModels", null, false);
        // The open forest button starts inactive while its lock button starts active, so the
        // forest shows as locked until a script swaps them.
        menu.ForestB = Make("ForestButton", menu.SceneSelectionPanel, false);
        menu.ForesetLockB = Make("ForestLockButton", menu.SceneSelectionPanel);
        menu.MenuCoins = Label("MenuCoins", menu.MainMenuPanel);
        menu.SceneCoinstxt = Label("Coins", menu.UpperBar);

        GameObject levelPanel = menu.LevelSelectionPanel;
        // Range(1, LevelCount) yields levels 1 to 50, so index 2 holds "Level 3: hunt every
        // dinosaur" and "Reward 300".
        levels.LevelDes = Enumerable.Range(1, LevelCount).Select(level => "Level " + level + ": hunt every dinosaur").ToArray();
        levels.LevelReward = Enumerable.Range(1, LevelCount).Select(level => "Reward " + level * 100).ToArray();
        // Range starts at 0, so Lock0 sits at x 0 and Lock49 at x 490, and lock i lines up with
        // text index i.
        levels.LockSprite = Enumerable.Range(0, LevelCount).Select(level => At("Lock" + level, level * 10, 0, levelPanel)).ToArray();
        levels.Indicator = Make("Indicator", levelPanel);
        levels.LevelDesText = Label("LevelDescription", levelPanel);
        levels.Rewardtext = Label("LevelReward", levelPanel);
        levels.LevelnoTex = Label("LevelNumber", levelPanel);
        // Blank sprites carry only a name, which is enough to tell locked from unlocked when
        // printed.
        levels.LockImage = Blank<Sprite>("Locked");
        levels.UnlockImage = Blank<Sprite>("Unlocked");
        levels.LevelStatus = Make("LevelStatus", levelPanel).AddComponent<Image>();
        levels.SceneImg = Make("RegionPicture", levelPanel).AddComponent<Image>();
        levels.ForestSprite = Blank<Sprite>("Forest");
        levels.DesertSprite = Blank<Sprite>("Desert");
        levels.GoForHunt = Make("GoForHuntButton", levelPanel).AddComponent<Button>();
        levels.DesertLevelCompletedtxt = Label("DesertCompleted", menu.SceneSelectionPanel);
        levels.ForestLevelCompletedtxt = Label("ForestCompleted", menu.SceneSelectionPanel);
        // The loading bar starts empty.
        levels.LoadingBar = Bar(menu.LoadingPanel);
        levels.Loadingtext = Label("LoadingPercent", menu.LoadingPanel);
        GameObject scroll = Make("LevelScrollbar", levelPanel);
        // The scrollbar and the LevelScrol that reads it share one object.
        scroll.AddComponent<LevelScrol>().LevelSlider = scroll.AddComponent<Scrollbar>();

        // The gun shop: ScrollRectSnap hands the centred button to GunSelection on the same object.
        GameObject shop = Make("GunSelection");
        var guns = shop.AddComponent<GunSelection>();
        var snap = shop.AddComponent<ScrollRectSnap>();
        GameObject shopPanel = menu.GunSelectionPanel;
        // Each price is the index times 500, so gun 0 costs 0 and gun 3 costs 1500.
        guns.GunName = Enumerable.Range(0, GunCount).Select(gun => "Gun " + gun).ToArray();
        guns.GunPrice = Enumerable.Range(0, GunCount).Select(gun => gun * 500).ToArray();
        // The models take the gun names and hang under GunsModels, which starts inactive, so no
        // model shows until that holder is turned on.
        guns.GunsModel = guns.GunName.Select(name => Make(name, menu.GunsModels)).ToArray();
        foreach (GameObject model in guns.GunsModel)
        {
            model.AddComponent<GunRatate>();
        }
        // The rotator sits on the inactive holder, not on the individual models.
        menu.GunsModels.AddComponent<ObjectRotator>().rotationSpeed = 5;
        snap.panel = Rect("GunButtons", shopPanel, 0);
        // The buttons are spaced 290 apart along x inside GunButtons: GunButton0 at 0 and
        // GunButton15 at 4350.
        snap.bttn = Enumerable.Range(0, GunCount).Select(gun => Rect("GunButton" + gun, snap.panel.gameObject, gun * 290).gameObject.AddComponent<Button>()).ToArray();
        // Center sits at anchored x 0 in the shop panel, the same offset as GunButton0 inside its
        // panel.
        snap.center = Rect("Center", shopPanel, 0);
        // Each Image is added to the button object of the same index, so ButtonSprite[i] belongs
        // to bttn[i].
        guns.ButtonSprite = snap.bttn.Select(button => button.gameObject.AddComponent<Image>()).ToArray();
        guns.SelectedSprite = Blank<Sprite>("Selected");
        guns.NormalSprite = Blank<Sprite>("Normal");
        guns.BuyPanelAnim = Make("BuyPopup", shopPanel).AddComponent<Animator>();
        guns.GunSpecAnim = Make("GunSpecs", shopPanel).AddComponent<Animator>();
        guns.PriceText = Label("GunPrice", shopPanel);
        guns.NameText = Label("GunName", shopPanel);
        guns.BuyButton = Make("BuyButton", shopPanel);
        guns.SelectButton = Make("SelectButton", shopPanel);
        guns.GunStatus = Make("GunLocked", shopPanel);

        // The AudioSource is added to the Soundmanager's own object.
        var sound = Make("Soundmanager").AddComponent<Soundmanager>();
        sound.Audio = sound.gameObject.AddComponent<AudioSource>();
        sound.ButtonSound = Blank<AudioClip>("ButtonClick");
        sound.BackButtonS = Blank<AudioClip>("BackClick");
        sound.GunSwipeButtonS = Blank<AudioClip>("GunSwipe");
        var promotion = Make("CrossPromoManager").AddComponent<CrossPromoManager>();
        // Three promotion tiles hang under the CrossPromoManager object.
        promotion._GameDataPause = Enumerable.Range(0, 3).Select(tile => Make("PromoTile" + tile, promotion.gameObject)).ToArray();
        // The not-available panel starts inactive at the root.
        Make("UnityRewardedAds").AddComponent<UnityRewardedAds>().NotAvailAblePanel = Make("NotAvailAblePanel", null, false);
        Make("Globe").AddComponent<rotateGlobe>().sensitivity = 0.5f;
        Make("GameServicesManager").AddComponent<GameServicesManager>();
    }

    /// <summary>
    /// One layout serves both regions. Spawnpoint is left empty for GameManager.Start to fill with
    /// W1 to W30 by name; the prefabs wait under an inactive holder. The player and its spawn points
    /// stand within a dinosaur's minPlayerDist of W1, where level 0's dinosaur starts.
    /// </summary>
    static void Level()
    {
        Make("AdsManager").AddComponent<AdsManager>();
        // Thirty waypoints are named W1 to W30.
        for (int point = 0; point < 30; point++)
        {
            // The waypoints form a 6 by 5 grid with 40 between points: point 7 is W8 at x 40 (7 %
            // 6 = 1), z 40 (7 / 6 = 1); W1 is at 0,0 and W30 at 200,160.
            At("W" + (point + 1), point % 6 * 40, point / 6 * 40);
        }
        // Placed at -15,-15, about 21.2 from W1, which is inside the minPlayerDist of 30.
        GameObject player = At("Player", -15, -15);
        player.tag = "Player";
        player.AddComponent<playercontroller>();
        // RaycastTodedect goes on the same object as the Camera.
        GameObject view = At("MainCamera", 100, -40);
        view.tag = "MainCamera";
        view.AddComponent<Camera>();
        var crosshair = view.AddComponent<RaycastTodedect>();

        GameObject holder = Make("GameManager");
        var game = holder.AddComponent<GameManager>();
        game.Audio = holder.AddComponent<AudioSource>();
        game.Completesound = Blank<AudioClip>("LevelComplete");
        game.GameoverSound = Blank<AudioClip>("GameOver");
        // Only IntroPanel is created active, so the level opens on the intro.
        game.IntroPanel = Make("IntroPanel");
        game.GamePanel = Make("GamePanel", null, false);
        game.HudPanel = Make("HudPanel", null, false);
        game.Pausepanel = Make("PausePanel", null, false);
        game.GameOverPanel = Make("GameOverPanel", null, false);
        game.LevelCompletePanel = Make("LevelCompletePanel", null, false);
        game.LoadinPanel = Make("LoadinPanel", null, false);
        game.MissionDescriptionText = Label("Mission", game.IntroPanel);
        game.LvlRewardText = Label("MissionReward", game.IntroPanel);
        game.MissionGPtext = Label("MissionInPlay", game.GamePanel);
        game.PPTotalcoinstext = Label("PauseReward", game.Pausepanel);
        game.GOTotalCoins = Label("GameOverReward", game.GameOverPanel);
        game.LCTotalCoins = Label("CompleteReward", game.LevelCompletePanel);
        game.LoadingBar = Bar(game.LoadinPanel);
        game.LoadingText = Label("LoadingPercent", game.LoadinPanel);
        game.Player = player;
        // Both spawn points are about 21.2 from W1, so either keeps the player inside
        // minPlayerDist.
        game.PlayerSpawnPoint = new[] { At("PlayerSpawn1", -15, -15), At("PlayerSpawn2", 15, -15) };
        crosshair.HealthBar = Make("HealthBar", game.HudPanel);
        crosshair.Health = crosshair.HealthBar.AddComponent<Slider>();
        // One HeadIcon under the inactive HUD is shared by every dinosaur's HeadDeath.
        GameObject headIcon = Make("HeadIcon", game.HudPanel);
        // After GameManager, so that its Start has spawned a dinosaur for the camera to follow.
        game.IntroCam = At("IntroCam", 0, -30);
        game.IntroCam.AddComponent<PlayerCamera>();

        GameObject prefabs = Make("Prefabs", null, false);
        // The dead body, blood and popups are single objects shared by every creature built below.
        GameObject deadBody = Make("DeadBody", prefabs);
        GameObject blood = Make("Blood", prefabs);
        GameObject scorePopup = Popup("ScorePopup", prefabs, "");
        GameObject headScore = Popup("HeadScorePopup", prefabs, "HEADSHOT +50");
        // One roar clip serves as the attack sound for all creatures.
        AudioClip roar = Blank<AudioClip>("Roar");
        GameObject Dinosaur(string name, int score)
        {
            GameObject body = Body(name, prefabs);
            body.tag = "Dino";
            // Animator is added here, while the agent, audio and health come from Body through
            // GetComponent, so Body must have added them first or those fields would be null. Each
            // dinosaur gets minPlayerDist 30, attackdistance 5, Walkspeed 3, Runspeed 8 and
            // DamageToPlayer 30.
            var ai = body.AddComponent<DinoAI>();
            (ai.Anim, ai.agent, ai.Audio, ai._health) = (body.AddComponent<Animator>(), body.GetComponent<NavMeshAgent>(), body.GetComponent<AudioSource>(), body.GetComponent<EnemyHealth>());
            (ai.DeadBody, ai.ScorePop, ai.Blood, ai.AttackSound, ai.score) = (deadBody, scorePopup, blood, roar, score);
            (ai.minPlayerDist, ai.attackdistance, ai.Walkspeed, ai.Runspeed, ai.DamageToPlayer) = (30, 5, 3, 8, 30);
            // The marker starts disabled.
            body.AddComponent<MapMarker>().enabled = false;
            // The head is a child object held 2 units above the body's origin.
            var head = Make("Head", body).AddComponent<HeadDeath>();
            head.transform.localPosition = new Vector3(0, 2, 0);
            (head.Parent, head.DeadBody, head.HeadIcon, head.HeadScore) = (body, deadBody, headIcon, headScore);
            return body;
        }
        // Defenders get no Dino tag, no head and no marker; the three below are each worth 10.
        GameObject Defender(string name, int score)
        {
            GameObject body = Body(name, prefabs);
            // Defenders use the Animation component rather than Animator, and start at
            // HealthInPercent 100.
            var ai = body.AddComponent<DinoDefendAI>();
            (ai.Anim, ai.agent, ai.Audio, ai.HealthInPercent) = (body.AddComponent<Animation>(), body.GetComponent<NavMeshAgent>(), body.GetComponent<AudioSource>(), 100);
            (ai.DeadBody, ai.ScorePop, ai.Blood, ai.AttackSound, ai.score) = (deadBody, scorePopup, blood, roar, score);
            return body;
        }
        (game.VELOCIRAPTOR, game.STEGOSAURUS, game.PARASAUROLOPHUS) = (Dinosaur("VELOCIRAPTOR", 30), Dinosaur("STEGOSAURUS", 20), Dinosaur("PARASAUROLOPHUS", 20));
        (game.ANKYLOSAURUS, game.SPINOSAURUS, game.TRICERATOPS) = (Dinosaur("ANKYLOSAURUS", 30), Dinosaur("SPINOSAURUS", 50), Dinosaur("TRICERATOPS", 40));
        (game.BRONTAURUS, game.TRex, game.Dilo, game.Ovi) = (Dinosaur("BRONTAURUS", 40), Dinosaur("TRex", 60), Dinosaur("Dilo", 30), Dinosaur("Ovi", 20));
        (game.Comp, game.Dime, game.Gastron) = (Defender("Comp", 10), Defender("Dime", 10), Defender("Gastron", 10));
    }

    /// <summary>
    /// The parts that the dinosaurs and defenders share.
    /// </summary>
    static GameObject Body(string name, GameObject parent)
    {
        // Adds the components that Dinosaur and Defender later fetch with GetComponent.
        GameObject body = Make(name, parent);
        body.AddComponent<NavMeshAgent>();
        body.AddComponent<AudioSource>();
        body.AddComponent<EnemyHealth>();
        body.AddComponent<Collider>();
        return body;
    }

    /// <summary>
    /// A score canvas whose text rises and vanishes.
    /// </summary>
    static GameObject Popup(string name, GameObject parent, string text)
    {
        GameObject canvas = Make(name, parent);
        // ScoreSize sits on the label and is given both the label and its canvas.
        Text label = Label(name + "Text", canvas, text);
        var popup = label.gameObject.AddComponent<ScoreSize>();
        popup.convas = canvas;
        popup.scoretext = label;
        return canvas;
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var gameObject = new GameObject(name);
        // A null parent gives a null transform, which leaves the object at the root.
        gameObject.transform.SetParent(parent?.transform);
        // The active flag is set after parenting; GunsModels passes nothing and so stays at the
        // default true.
        gameObject.SetActive(active);
        return gameObject;
    }

    static GameObject At(string name, float x, float z, GameObject parent = null)
    {
        GameObject gameObject = Make(name, parent);
        // Every placed object has y 0; x and z are world coordinates.
        gameObject.transform.position = new Vector3(x, 0, z);
        return gameObject;
    }

    static RectTransform Rect(string name, GameObject parent, float x)
    {
        // Made without Make, so the rect object is always active. SetParent with false keeps its
        // local layout instead of its world position.
        var rect = new GameObject(name).AddComponent<RectTransform>();
        rect.SetParent(parent.transform, false);
        rect.anchoredPosition = new Vector2(x, 0);
        return rect;
    }

    static Text Label(string name, GameObject parent, string text = "")
    {
        var label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static Image Bar(GameObject parent)
    {
        var bar = Make("LoadingBar", parent).AddComponent<Image>();
        bar.fillAmount = 0;
        return bar;
    }

    /// <summary>
    /// Returns an asset holding only its name, with no content.
    /// </summary>
    static T Blank<T>(string name) where T : Object, new()
    {
        return new T { name = name };
    }
}
