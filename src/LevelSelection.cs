/*
 * Runs the level-select screen for the map named in MenuManager.Sceneselected. Levelselect shows a
 * level's description and reward and copies them into static fields that outlive this screen. It
 * enables the hunt button only for levels up to the saved progress count. GoForHuntB shows a
 * loading panel and starts an asynchronous load of the scene named by the map, filling a progress
 * bar each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour
{
	public string[] LevelDes;

	public string[] LevelReward;

	public GameObject[] LockSprite;

	public GameObject Indicator;

	public Text LevelDesText;

	public Text Rewardtext;

	public Text LevelnoTex;

	public static int Levelno;

	public Sprite[] LevelImage;

	public Sprite LockImage;

	public Sprite UnlockImage;

	public Image LevelStatus;

	public Image SceneImg;

	public Sprite ForestSprite;

	public Sprite DesertSprite;

	public Button GoForHunt;

	public Text DesertLevelCompletedtxt;

	public Text ForestLevelCompletedtxt;

	public AsyncOperation Load;

	public Image LoadingBar;

	public Text Loadingtext;

	public static string MissionDescriptionText;

	public static string LvLRewardText;

	private void Start()
	{
		// Progress shows as the saved count over the number of level descriptions, so 3 saved with
		// 50 descriptions reads "3/50".
		DesertLevelCompletedtxt.text = PlayerPrefs.GetInt("DesertLevel") + "/" + LevelDes.Length;
		ForestLevelCompletedtxt.text = PlayerPrefs.GetInt("ForestLevel") + "/" + LevelDes.Length;
	}

	private void Update()
	{
		SceneSprite();
	}

	public void Levelselect(int level)
	{
		// The level must be a valid index into LevelDes, LevelReward and LockSprite, or these
		// lookups throw.
		LevelDesText.text = LevelDes[level];
		MissionDescriptionText = LevelDes[level];
		Rewardtext.text = LevelReward[level];
		LvLRewardText = LevelReward[level];
		LevelnoTex.text = "Lv: " + level;
		Levelno = level;
		Indicator.transform.position = LockSprite[level].transform.position;
		if (MenuManager.Sceneselected == "Forest")
		{
			// With ForestLevel 3, levels 0 to 3 are playable and level 4 upward is locked. A map
			// name other than Forest or Desert leaves the status sprite and button as they were.
			if (level <= PlayerPrefs.GetInt("ForestLevel"))
			{
				LevelStatus.sprite = UnlockImage;
				GoForHunt.interactable = true;
				LockSprite[level].SetActive(false);
			}
			else
			{
				LevelStatus.sprite = LockImage;
				GoForHunt.interactable = false;
				LockSprite[level].SetActive(true);
			}
		}
		else if (MenuManager.Sceneselected == "Desert")
		{
			if (level <= PlayerPrefs.GetInt("DesertLevel"))
			{
				LevelStatus.sprite = UnlockImage;
				GoForHunt.interactable = true;
				LockSprite[level].SetActive(false);
			}
			else
			{
				LevelStatus.sprite = LockImage;
				GoForHunt.interactable = false;
				LockSprite[level].SetActive(true);
			}
		}
	}

	public void GoForHuntB()
	{
		// SendMessage calls PanelSelect on the components attached to this same GameObject.
		SendMessage("PanelSelect", "LoadingPanel");
		StartCoroutine("LoadScene");
	}

	public void SceneSprite()
	{
		if (MenuManager.Sceneselected == "Desert")
		{
			SceneImg.sprite = DesertSprite;
		}
		else
		{
			// Any map name other than "Desert", null included, shows the forest sprite.
			SceneImg.sprite = ForestSprite;
		}
	}

	/// <summary>
	/// Jumps the selection to the level equal to the saved count, which is the highest unlocked
	/// level under Levelselect's rule.
	/// </summary>
	public void CurrentLevel()
	{
		if (MenuManager.Sceneselected == "Desert")
		{
			Levelselect(PlayerPrefs.GetInt("DesertLevel"));
		}
		else if (MenuManager.Sceneselected == "Forest")
		{
			Levelselect(PlayerPrefs.GetInt("ForestLevel"));
		}
	}

	private IEnumerator LoadScene()
	{
		yield return new WaitForSeconds(0.5f);
		// The loaded scene is the one whose name equals the chosen map, so scene names must match
		// "Desert" and "Forest".
		Load = SceneManager.LoadSceneAsync(MenuManager.Sceneselected);
		while (!Load.isDone)
		{
			LoadingBar.fillAmount = Load.progress;
			// Example: progress 0.9 shows "90%", with F0 rounding to a whole number.
			Loadingtext.text = (LoadingBar.fillAmount * 100f).ToString("F0") + "%";
			yield return null;
		}
	}
}
