/*
 * Runs one level scene from intro to result and decides when the level is won. Start resets the
 * shared score, shows the intro, finds the spawn markers by name, places the level's dinosaurs and
 * the defenders, and shows a banner ad. StartGame then switches to play and puts the player at a
 * random start point. Each frame Update checks whether any "Dino"-tagged object is left; once none
 * is, the delayed Complete coroutine shows the level-complete screen. Gamepanel is the one place
 * that switches panels, banks the reward into saved prefs and advances the unlocked level;
 * Restart, Next and Menu show the loading panel while LoadScene loads the next scene
 * asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using SA.Common.Pattern;
using SA.Mobile.Advertisements;
using SA.Mobile.Advertisements.AppLovin;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Set true only by the "GamePanel" case of Gamepanel; the intro, pause, game-over and loading
    /// cases set it false. Being static, its value is shared by every instance and readable without
    /// a reference to this component.
    /// </summary>
    [HideInInspector]
    public static bool PlayerAlive;

    /// <summary>
    /// Defender prefabs that InstantiateDeffender copies into the scene; Gastron is placed twice.
    /// </summary>
    public GameObject Comp;
    public GameObject Dime;
    public GameObject Gastron;
    public GameObject IntroPanel;
    public GameObject GamePanel;
    public GameObject HudPanel;
    public GameObject Pausepanel;
    public GameObject GameOverPanel;
    public GameObject LevelCompletePanel;
    public GameObject LoadinPanel;
    /// <summary>
    /// Dinosaur prefabs that LevelDetail chooses from; these ten fields are its whole set, and
    /// level 49 places one of each.
    /// </summary>
    public GameObject VELOCIRAPTOR;
    public GameObject STEGOSAURUS;
    public GameObject PARASAUROLOPHUS;
    public GameObject ANKYLOSAURUS;
    public GameObject SPINOSAURUS;
    public GameObject TRICERATOPS;
    public GameObject BRONTAURUS;
    public GameObject TRex;
    public GameObject Dilo;
    public GameObject Ovi;
    /// <summary>
    /// Any array set in the Inspector is thrown away, because Start replaces it with 30 markers
    /// found by name.
    /// </summary>
    public GameObject [] Spawnpoint;
    /// <summary>
    /// Filled in the Inspector and read only by PlayerPosition, which needs at least one entry,
    /// because Random.Range(0, 0) returns 0 and indexing an empty array fails.
    /// </summary>
    public GameObject[] PlayerSpawnPoint;
    /// <summary>
    /// Player and IntroCam are switched only by the "IntroPanel" and "GamePanel" cases, so exactly
    /// one of them is active for the intro and for play.
    /// </summary>
    public GameObject Player;
    public GameObject IntroCam;

    /// <summary>
    /// Each of these three labels shows "REWARD :" followed by currentScore on the game-over,
    /// level-complete and pause screens.
    /// </summary>
    public Text GOTotalCoins;
    public Text LCTotalCoins;
    public Text PPTotalcoinstext;

    /// <summary>
    /// Holds the scene load started by LoadScene so that its loop can poll progress and isDone.
    /// </summary>
    public AsyncOperation Load;
    /// <summary>
    /// Its fillAmount copies the load's progress, a value from 0 to 1.
    /// </summary>
    public Image LoadingBar;
    public Text LoadingText;
    /// <summary>
    /// Latches the level-complete screen to a single showing. It is set true in Start and cleared
    /// after the first Complete coroutine that gets past its delay while GamePanel shows.
    /// </summary>
    public bool Togel;
    /// <summary>
    /// Plays the completion or game-over clip once through PlayOneShot, so a clip that is already
    /// playing is not cut off.
    /// </summary>
    public AudioSource Audio;
    public AudioClip Completesound;
    public AudioClip GameoverSound;

    /// <summary>
    /// The two mission labels both show LevelSelection.MissionDescriptionText, one on the intro
    /// screen and one during play.
    /// </summary>
    public Text MissionDescriptionText;
    public Text LvlRewardText;
    public Text MissionGPtext;

    /// <summary>
    /// Static, so it keeps its value across scene loads; Start sets it back to 0, and the game-over
    /// and level-complete cases of Gamepanel add it to the saved "TotalScore".
    /// </summary>
    [HideInInspector]
    public static int currentScore;

    // Start is called before the first frame update
    void Start()
    {
        Togel = true;
        // Without this reset, a score left over from the previous scene or attempt would be shown
        // and banked again here.
        currentScore = 0;
        // The intro hides the Player and enables IntroCam, so the player stays inactive until
        // StartGame.
        Gamepanel("IntroPanel");
        PlayerAlive = false;
        // Thirty slots map to the markers W1 to W30: slot i holds "W" + (i + 1), so Spawnpoint[9]
        // is W10.
        Spawnpoint = new GameObject[30];
        for (int i = 0; i < Spawnpoint.Length; i++)
        {
            // GameObject.Find returns null when no active object has that name, so every marker
            // that a level or the defenders index must exist and be active when Start runs.
            Spawnpoint[i] = GameObject.Find("W" + (i + 1));
        }
        // The level's dinosaurs and the defenders are spawned after the lookup, so they use the
        // W-named points; the defenders stand at W10, W6, W9 and W21.
        LevelDetail(LevelSelection.Levelno);
        InstantiateDeffender();
        //Banner ads Require for every scene we need call this method
        AdsManager.Instance.ShowAppLovinBannerAd();
     
    }

   

    // Update is called once per frame
    void Update()
    {
        // FindWithTag returns null only when no active object has the "Dino" tag, so spawned
        // prefabs must carry that tag or the level counts as cleared. The GamePanel test keeps the
        // intro, pause and game-over screens from triggering completion.
        if ((GameObject.FindWithTag("Dino") == null) && GamePanel.activeSelf)
        {
            // This starts a new Complete coroutine on every frame the condition holds. Togel lets
            // only the first one to finish its 3-second wait during play show the panel. The
            // string name must match the coroutine method's name.
            StartCoroutine("Complete");
        }
    }

    //Related with UI management
    public void Gamepanel(string Panel)
    {
        // Each case sets the panels' active state itself, and a name matching no case changes
        // nothing. "IntroPanel" leaves HudPanel as it is, and "LevelCompletePanel" does not touch
        // PlayerAlive, Player or IntroCam.
        switch (Panel)
        {
            case "IntroPanel":
                // Copies the mission and reward texts from LevelSelection's static fields, which
                // are read each time the intro is shown.
                MissionDescriptionText.text = LevelSelection.MissionDescriptionText;
                LvlRewardText.text = LevelSelection.LvLRewardText;
                PlayerAlive = false;
                Player.SetActive(false);
                IntroCam.SetActive(true);
                GamePanel.SetActive(false);
                IntroPanel.SetActive(true);
                GameOverPanel.SetActive(false);
                Pausepanel.SetActive(false);
                GameOverPanel.SetActive(false);
                LevelCompletePanel.SetActive(false);
                LoadinPanel.SetActive(false);
                break;
            case "GamePanel":
                MissionGPtext.text = LevelSelection.MissionDescriptionText;
                // The only place PlayerAlive becomes true; StartGame reaches it, and a resume from
                // pause that calls Gamepanel("GamePanel") reaches it too.
                PlayerAlive = true;
                Player.SetActive(true);
                IntroCam.SetActive(false);
                GamePanel.SetActive(true);
                IntroPanel.SetActive(false);
                HudPanel.SetActive(true);
                GameOverPanel.SetActive(false);
                Pausepanel.SetActive(false);
                GameOverPanel.SetActive(false);
                LevelCompletePanel.SetActive(false);
                LoadinPanel.SetActive(false);
                break;
            case "PausePanel":
                // Pausing only displays the current reward; nothing is saved here.
                PPTotalcoinstext.text = "REWARD :" + currentScore.ToString();
                PlayerAlive = false;
                IntroPanel.SetActive(false);
                GamePanel.SetActive(false);
                GameOverPanel.SetActive(false);
                Pausepanel.SetActive(true);
                GameOverPanel.SetActive(false);
                LevelCompletePanel.SetActive(false);
                HudPanel.SetActive(false);
                LoadinPanel.SetActive(false);
                break;
            case "GameOverPanel":
                PlayerAlive = false;
                IntroPanel.SetActive(false);
                GamePanel.SetActive(false);
                GameOverPanel.SetActive(false);
                Pausepanel.SetActive(false);
                // It is set false a few lines above and true here; the later call leaves the
                // game-over panel showing.
                GameOverPanel.SetActive(true);
                LevelCompletePanel.SetActive(false);
                HudPanel.SetActive(false);
                LoadinPanel.SetActive(false);
                GOTotalCoins.text = "REWARD :" + currentScore.ToString();
                // PlayerPrefs.GetInt gives 0 for a missing key, so the first save just stores
                // currentScore; with a saved 120 and a score of 30, "TotalScore" becomes 150.
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + currentScore);
                Audio.PlayOneShot(GameoverSound);
                break;
            case "LevelCompletePanel":
                GamePanel.SetActive(false);
                IntroPanel.SetActive(false);
                GameOverPanel.SetActive(false);
                Pausepanel.SetActive(false);
                GameOverPanel.SetActive(false);
                LevelCompletePanel.SetActive(true);
                HudPanel.SetActive(false);
                LoadinPanel.SetActive(false);
                LCTotalCoins.text = "REWARD :" + currentScore.ToString();
                
                // Level complete banks the score the same way as game over, with the missing key
                // again read as 0.
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + currentScore);
                // Progress is kept per scene name; a name other than "Forest" or "Desert" banks
                // the reward but unlocks no level.
                if(MenuManager.Sceneselected=="Forest")
                {
                    // The count advances only when the cleared level is the newest unlocked one:
                    // with "ForestLevel" 4, clearing level 4 makes it 5 and adds 2 to the
                    // achievement, while replaying level 2 changes nothing.
                    if (PlayerPrefs.GetInt("ForestLevel") == LevelSelection.Levelno)
                    {

                        PlayerPrefs.SetInt("ForestLevel", PlayerPrefs.GetInt("ForestLevel") + 1);
                        // Hum achivement complete krtay hain is level pr is kia id se
                        Singleton<GooglePlayManager>.Instance.IncrementAchievementById("YOUR_FOREST_ACHIEVEMENT_ID", 2);
                    }
                }else if (MenuManager.Sceneselected == "Desert")
                {
                    // Same rule for the desert: "DesertLevel" advances by one and the achievement
                    // gets 2 more steps only when it equals the level just cleared.
                    if (PlayerPrefs.GetInt("DesertLevel") == LevelSelection.Levelno)
                    {
                        PlayerPrefs.SetInt("DesertLevel", PlayerPrefs.GetInt("DesertLevel") + 1);
                        Singleton<GooglePlayManager>.Instance.IncrementAchievementById("YOUR_DESERT_ACHIEVEMENT_ID", 2);
                    }
                }
                
                Audio.PlayOneShot(Completesound);
                break;
            case "LoadinPanel":
                // The loading screen turns every other panel off and sets PlayerAlive false, so
                // Update's completion check stops while the scene changes.
                PlayerAlive = false;
                IntroPanel.SetActive(false);
                GamePanel.SetActive(false);
                GameOverPanel.SetActive(false);
                Pausepanel.SetActive(false);
                GameOverPanel.SetActive(false);
                LevelCompletePanel.SetActive(false);
                HudPanel.SetActive(false);
                LoadinPanel.SetActive(true);
        
             

                break;
        }
    }

    public void Restart()
    {
        // Reloads the current scene by name, so its Start runs again and zeroes currentScore; a
        // reward banked at game over is not banked twice.
        StartCoroutine("LoadScene", SceneManager.GetActiveScene().name);
        // StartCoroutine runs LoadScene up to its first wait before returning, so this panel
        // switch happens within that 0.5 s delay, before the load starts.
        Gamepanel("LoadinPanel");
    }

    public void Next()
    {
        // MenuManager.Next is static, so the true value is still there after the "Menu" scene
        // loads; Menu sets it false instead.
        MenuManager.Next = true;
        StartCoroutine("LoadScene", "Menu");
        Gamepanel("LoadinPanel");
        // The ad call is made after the load coroutine and loading panel are started, in the same
        // frame, so the load's countdown does not wait on it.
        AdsManager.Instance.ShowUnityApplovin();
    }

    public void StartGame()
    {
        // Panel switch first, then placement: the "GamePanel" case activates Player and
        // PlayerPosition moves it.
        Gamepanel("GamePanel");
        PlayerPosition();
    }
    public void Menu()
    {
        // Clearing the static flag is how this path differs from Next before the same "Menu" load.
        MenuManager.Next = false;
        StartCoroutine("LoadScene", "Menu");
        Gamepanel("LoadinPanel");
        AdsManager.Instance.ShowAppLovinInt();

    }
    /// <summary>
    /// This handler and the four after it each pass one fixed store address to Application.OpenURL,
    /// which hands it to the device to open outside the game; none changes game state.
    /// </summary>
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=BririTor");
    }

    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.briritor.dinosaur.hunter");

    }
    public void Rabbit()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.briritor.rabbit.hunting3d.challenge.hunter");

    }
    public void Duck()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.briritor.duckhunting.challenge");

    }
    public void Animal()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.briritor.wild.hunting.simulator3d.africa");

    }
    public void  Armyshooting()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.briritor.bottleshooting.master");

    }

    //Manage the level the what enemy comes in what level
    public void LevelDetail(int level)
    {
        // LevelSelection.Levelno picks the case, 0 to 49, and any other value spawns nothing here.
        // Each index n means marker W(n+1); for example, level 10 puts an ANKYLOSAURUS at W12 and
        // STEGOSAURUS at W13 and W16.
        switch (level)
        {
            case 0:
                // Indexes 9, 5, 8 and 20 are also where InstantiateDeffender puts its defenders,
                // so levels that use them, such as 24 with a BRONTAURUS on index 9, spawn on a
                // defender's point.
                Instantiate(STEGOSAURUS, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                break;
            case 1:
                Instantiate(PARASAUROLOPHUS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                break;

            case 2:
                Instantiate(STEGOSAURUS, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                break;
            case 3:
                Instantiate(VELOCIRAPTOR, Spawnpoint[3].transform.position, Spawnpoint[3].transform.rotation);
                break;
            case 4:
                Instantiate(PARASAUROLOPHUS, Spawnpoint[4].transform.position, Spawnpoint[4].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                break;
            case 5:
                Instantiate(ANKYLOSAURUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                break;
            case 6:
                Instantiate(STEGOSAURUS, Spawnpoint[6].transform.position, Spawnpoint[6].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[4].transform.position, Spawnpoint[4].transform.rotation);
                break;
            case 7:
                Instantiate(VELOCIRAPTOR, Spawnpoint[7].transform.position, Spawnpoint[7].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                break;
            case 8:
                Instantiate(ANKYLOSAURUS, Spawnpoint[8].transform.position, Spawnpoint[8].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                break;
            case 9:
                Instantiate(VELOCIRAPTOR, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                break;
            case 10:
                Instantiate(ANKYLOSAURUS, Spawnpoint[11].transform.position, Spawnpoint[11].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                break;
            case 11:
                Instantiate(PARASAUROLOPHUS, Spawnpoint[13].transform.position, Spawnpoint[13].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[14].transform.position, Spawnpoint[14].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                break;
            case 12:
                Instantiate(VELOCIRAPTOR, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[16].transform.position, Spawnpoint[16].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                break;
            case 13:
                Instantiate(TRICERATOPS, Spawnpoint[17].transform.position, Spawnpoint[17].transform.rotation);
                break;
            case 14:
                Instantiate(SPINOSAURUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                break;
            case 15:
                Instantiate(TRICERATOPS, Spawnpoint[23].transform.position, Spawnpoint[23].transform.rotation);
                // The number of spawns grows from one in early levels to as many as ten in level
                // 47 and level 49.
                Instantiate(TRICERATOPS, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                break;
            case 16:
                Instantiate(SPINOSAURUS, Spawnpoint[27].transform.position, Spawnpoint[27].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[28].transform.position, Spawnpoint[28].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                break;
            case 17:
                Instantiate(TRICERATOPS, Spawnpoint[26].transform.position, Spawnpoint[26].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[27].transform.position, Spawnpoint[27].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[28].transform.position, Spawnpoint[28].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                break;
            case 18:
                Instantiate(SPINOSAURUS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                break;
            case 19:
                Instantiate(Ovi, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                break;
            case 20:
                Instantiate(TRICERATOPS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                break;
            case 21:
                Instantiate(Ovi, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                Instantiate(Ovi, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                break;
            case 22:
                Instantiate(Ovi, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                Instantiate(Ovi, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[27].transform.position, Spawnpoint[27].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                break;
            case 23:
                Instantiate(Dilo, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                break;
            case 24:
                Instantiate(BRONTAURUS, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                break;
            case 25:
                Instantiate(Dilo, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(Dilo, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                break;
            case 26:
                Instantiate(Ovi, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(Ovi, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[8].transform.position, Spawnpoint[8].transform.rotation);
                break;
            case 27:
                Instantiate(BRONTAURUS, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                break;
            case 28:
                Instantiate(Dilo, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(Dilo, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(Dilo, Spawnpoint[8].transform.position, Spawnpoint[8].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                break;
            case 29:
                // A single TRex on index 0, marker W1, is the whole of level 29.
                Instantiate(TRex, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                break;
            case 30:
                Instantiate(STEGOSAURUS, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(Ovi, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                break;
            case 31:
                Instantiate(TRex, Spawnpoint[11].transform.position, Spawnpoint[11].transform.rotation);
                Instantiate(TRex, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                Instantiate(TRex, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                break;
            case 32:
                Instantiate(STEGOSAURUS, Spawnpoint[13].transform.position, Spawnpoint[13].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[14].transform.position, Spawnpoint[14].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                break;
            case 33:
                Instantiate(PARASAUROLOPHUS, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[16].transform.position, Spawnpoint[16].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[17].transform.position, Spawnpoint[17].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                break;
            case 34:
                Instantiate(VELOCIRAPTOR, Spawnpoint[17].transform.position, Spawnpoint[17].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                break;
            case 35:
                Instantiate(ANKYLOSAURUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                break;
            case 36:
                Instantiate(TRICERATOPS, Spawnpoint[23].transform.position, Spawnpoint[23].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[27].transform.position, Spawnpoint[27].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                break;
            case 37:
                Instantiate(SPINOSAURUS, Spawnpoint[27].transform.position, Spawnpoint[27].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[28].transform.position, Spawnpoint[28].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[22].transform.position, Spawnpoint[22].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                break;
            case 38:
                Instantiate(Ovi, Spawnpoint[26].transform.position, Spawnpoint[26].transform.rotation);
                Instantiate(Ovi, Spawnpoint[27].transform.position, Spawnpoint[27].transform.rotation);
                Instantiate(Ovi, Spawnpoint[28].transform.position, Spawnpoint[28].transform.rotation);
                Instantiate(Ovi, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(Ovi, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                break;
            case 39:
                Instantiate(BRONTAURUS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                break;
            case 40:
                Instantiate(Dilo, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                Instantiate(Dilo, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(Dilo, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(Dilo, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                Instantiate(Dilo, Spawnpoint[19].transform.position, Spawnpoint[19].transform.rotation);
                Instantiate(Dilo, Spawnpoint[17].transform.position, Spawnpoint[17].transform.rotation);
                break;
            case 41:
                Instantiate(TRex, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(TRex, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(TRex, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(TRex, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                Instantiate(TRex, Spawnpoint[11].transform.position, Spawnpoint[11].transform.rotation);
                break;
            case 42:
                Instantiate(STEGOSAURUS, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[11].transform.position, Spawnpoint[11].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[22].transform.position, Spawnpoint[22].transform.rotation);
                break;
            case 43:
                Instantiate(TRICERATOPS, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(Ovi, Spawnpoint[27].transform.position, Spawnpoint[27].transform.rotation);
                Instantiate(Ovi, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                Instantiate(TRex, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(TRex, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                break;
            case 44:
                Instantiate(BRONTAURUS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[11].transform.position, Spawnpoint[11].transform.rotation);
                Instantiate(TRex, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                Instantiate(TRex, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(Dilo, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                Instantiate(Dilo, Spawnpoint[17].transform.position, Spawnpoint[17].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[19].transform.position, Spawnpoint[19].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                break;
            case 45:
                Instantiate(SPINOSAURUS, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[19].transform.position, Spawnpoint[19].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[7].transform.position, Spawnpoint[7].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[18].transform.position, Spawnpoint[18].transform.rotation);
                break;
            case 46:
                Instantiate(TRex, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(TRex, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(TRex, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[19].transform.position, Spawnpoint[19].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[11].transform.position, Spawnpoint[11].transform.rotation);
                Instantiate(Ovi, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                Instantiate(Ovi, Spawnpoint[23].transform.position, Spawnpoint[23].transform.rotation);
                Instantiate(Ovi, Spawnpoint[4].transform.position, Spawnpoint[4].transform.rotation);
                break;
            case 47:
                Instantiate(Dilo, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(Dilo, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(Dilo, Spawnpoint[8].transform.position, Spawnpoint[8].transform.rotation);
                Instantiate(Dilo, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(Dilo, Spawnpoint[18].transform.position, Spawnpoint[18].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[19].transform.position, Spawnpoint[19].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[28].transform.position, Spawnpoint[28].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[4].transform.position, Spawnpoint[4].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[3].transform.position, Spawnpoint[3].transform.rotation);
                break;
            case 48:
                Instantiate(TRICERATOPS, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[19].transform.position, Spawnpoint[19].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                break;
            case 49:
                Instantiate(STEGOSAURUS, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[8].transform.position, Spawnpoint[8].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[19].transform.position, Spawnpoint[19].transform.rotation);
                Instantiate(Ovi, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[18].transform.position, Spawnpoint[18].transform.rotation);
                Instantiate(Dilo, Spawnpoint[22].transform.position, Spawnpoint[22].transform.rotation);
                // The last level places one copy of each of the ten dinosaur prefabs.
                Instantiate(TRex, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                break;

        }

    }
    //To spawn defender on the time of level load
    void InstantiateDeffender()
    {
        // Start calls this right after LevelDetail, so the Spawnpoint lookup must already be done;
        // the four copies stand on fixed markers in every level.
        Instantiate(Comp, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
        Instantiate(Dime, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
        Instantiate(Gastron, Spawnpoint[8].transform.position, Spawnpoint[8].transform.rotation);
        Instantiate(Gastron, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);

    }

    //Set player postion of each level
    void PlayerPosition()
    {
        // Random.Range with int arguments leaves out the upper bound, so with four entries i is 0,
        // 1, 2 or 3, and any start point can be picked.
        int i = Random.Range(0, PlayerSpawnPoint.Length);
        Player.transform.position = PlayerSpawnPoint[i].transform.position;
        Player.transform.rotation = PlayerSpawnPoint[i].transform.rotation;
    }

    /// <summary>
    /// Waits 3 s before showing the level-complete screen. Togel keeps the many copies started by
    /// Update from showing the panel or banking the reward more than once, and a copy that ends
    /// after play has left GamePanel (pause, game over, loading) shows nothing.
    /// </summary>
    IEnumerator Complete()
    {
        // Each copy waits on its own timer, so the first one started when the last Dino disappears
        // decides when the panel appears, 3 s later.
        yield return new WaitForSeconds(3f);
        if (Togel && GamePanel.activeSelf)
        {
            Gamepanel("LevelCompletePanel");
            // Only Start sets Togel back to true, so once the panel has shown, no later copy can
            // show it again in this scene.
            Togel = false;
        }
    }

    IEnumerator LoadScene(string scene)
    {
        // This pause gives the loading panel, switched on by the caller right after StartCoroutine
        // returns, time to appear before the load begins.
        yield return new WaitForSeconds(0.5f);
        // Loads by scene name, so the name must match a scene in the build; the coroutine then
        // polls the load once per frame.
        Load = SceneManager.LoadSceneAsync(scene);
        while (!Load.isDone)
        {
            // The bar follows the load's progress directly; a progress of 0.456 gives a fill of
            // 0.456 and the text "46%", because "F0" rounds to a whole number.
            LoadingBar.fillAmount = Load.progress;
            LoadingText.text = (LoadingBar.fillAmount * 100).ToString("F0") + "%";
            yield return null;
        }
    }
}
