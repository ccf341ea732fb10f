/*
 * Moves a level-list scrollbar to a stored position for the player's saved level count in the
 * chosen map. SlideLevel reads the static MenuManager.Sceneselected, picks the Desert or Forest
 * count from PlayerPrefs, and looks it up in a fixed table of fifty values for levels 0 to 49.
 * Both maps use the same numbers, and those numbers never decrease as the level rises, running
 * from 0 to 1. Start runs the lookup once and nothing repeats it per frame, so other code must
 * call SlideLevel again if progress or the chosen map changes while this object lives.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelScrol : MonoBehaviour
{
	/// <summary>
	/// Only this scrollbar's value is written, and the table holds values from 0 to 1, the range a
	/// Unity Scrollbar value uses.
	/// </summary>
	public Scrollbar LevelSlider;

	/// <summary>
	/// Places the scrollbar once at startup, so the list opens at the position for the saved count.
	/// </summary>
	private void Start()
	{
		SlideLevel();
	}

	/// <summary>
	/// Nothing happens per frame, so after Start the scrollbar can be dragged without being pulled
	/// back.
	/// </summary>
	private void Update()
	{
	}

	/// <summary>
	/// Tests the saved count against 0, 1, 2 and so on up to 49, calling PlayerPrefs.GetInt afresh
	/// for each test, and the first equal value wins. A count that was never saved reads as 0 and
	/// takes the first branch. A count below 0 or above 49 matches no branch, so the scrollbar
	/// keeps whatever value it had. Example: DesertLevel 5 fails the tests for 0 to 4 and sets
	/// 0.08833473.
	/// </summary>
	public void SlideLevel()
	{
		// The name must equal "Desert" exactly, case included; any other name falls through to the
		// Forest check below.
		if (MenuManager.Sceneselected == "Desert")
		{
			// Level 0 is also what PlayerPrefs returns for a missing key, so a fresh save starts
			// the scrollbar at its very beginning.
			if (PlayerPrefs.GetInt("DesertLevel") == 0)
			{
				LevelSlider.value = 0f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 1)
			{
				// Level 1 shares the value 0 with level 0, so moving from level 0 to level 1 does
				// not move the scrollbar.
				LevelSlider.value = 0f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 2)
			{
				// From level 2 on, each level gets its own value, with steps between neighbours
				// mostly near 0.02: 0.01994719 here and 0.04606163 for level 3.
				LevelSlider.value = 0.01994719f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 3)
			{
				LevelSlider.value = 0.04606163f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 4)
			{
				LevelSlider.value = 0.06279507f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 5)
			{
				LevelSlider.value = 0.08833473f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 6)
			{
				LevelSlider.value = 0.1057996f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 7)
			{
				LevelSlider.value = 0.1346629f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 8)
			{
				LevelSlider.value = 0.1438681f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 9)
			{
				LevelSlider.value = 0.1665864f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 10)
			{
				LevelSlider.value = 0.1895145f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 11)
			{
				LevelSlider.value = 0.2097405f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 12)
			{
				LevelSlider.value = 0.2359458f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 13)
			{
				LevelSlider.value = 0.2535412f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 14)
			{
				LevelSlider.value = 0.2745728f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 15)
			{
				LevelSlider.value = 0.2960403f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 16)
			{
				LevelSlider.value = 0.316804f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 17)
			{
				LevelSlider.value = 0.3384754f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 18)
			{
				LevelSlider.value = 0.3642221f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 19)
			{
				LevelSlider.value = 0.3856962f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 20)
			{
				// Level 20 sits at about 0.40 while 20/49 is about 0.41, and level 10 gives 0.19
				// against 0.20. The table is close to a straight line but not exactly one, so
				// replacing it with a division would shift where the scrollbar lands.
				LevelSlider.value = 0.4036774f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 21)
			{
				LevelSlider.value = 0.4277227f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 22)
			{
				LevelSlider.value = 0.4508379f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 23)
			{
				LevelSlider.value = 0.4705424f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 24)
			{
				LevelSlider.value = 0.4896713f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 25)
			{
				LevelSlider.value = 0.5117127f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 26)
			{
				LevelSlider.value = 0.5297335f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 27)
			{
				LevelSlider.value = 0.5539579f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 28)
			{
				LevelSlider.value = 0.5737222f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 29)
			{
				LevelSlider.value = 0.599202f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 30)
			{
				// Levels 30 and 31 both use 0.6118726, the second place after levels 0 and 1 where
				// advancing one level leaves the scrollbar still.
				LevelSlider.value = 0.6118726f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 31)
			{
				LevelSlider.value = 0.6118726f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 32)
			{
				LevelSlider.value = 0.6526724f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 33)
			{
				LevelSlider.value = 0.6727068f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 34)
			{
				LevelSlider.value = 0.694365f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 35)
			{
				LevelSlider.value = 0.7155401f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 36)
			{
				LevelSlider.value = 0.739162f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 37)
			{
				LevelSlider.value = 0.7618337f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 38)
			{
				LevelSlider.value = 0.7845348f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 39)
			{
				LevelSlider.value = 0.8065771f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 40)
			{
				LevelSlider.value = 0.8282269f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 41)
			{
				LevelSlider.value = 0.8530313f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 42)
			{
				LevelSlider.value = 0.8723148f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 43)
			{
				LevelSlider.value = 0.8932673f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 44)
			{
				LevelSlider.value = 0.9154974f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 45)
			{
				LevelSlider.value = 0.9362745f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 46)
			{
				LevelSlider.value = 0.9595718f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 47)
			{
				// Level 47 holds the last value below 1.
				LevelSlider.value = 0.9850991f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 48)
			{
				// Levels 48 and 49 both pin the scrollbar to its far end, so the last two levels
				// show the same position.
				LevelSlider.value = 1f;
			}
			else if (PlayerPrefs.GetInt("DesertLevel") == 49)
			{
				// 49 is the highest count handled; a saved count of 50 or more leaves the
				// scrollbar untouched.
				LevelSlider.value = 1f;
			}
		}
		else
		{
			if (MenuManager.Sceneselected != "Forest")
			{
				// A name that is neither "Desert" nor "Forest", null included, leaves the
				// scrollbar unchanged.
				return;
			}
			// The Forest table repeats the Desert numbers level for level but reads the
			// ForestLevel key, so the same count lands at the same place on either map. An edit to
			// one table has to be copied to the other to keep the two maps matching.
			if (PlayerPrefs.GetInt("ForestLevel") == 0)
			{
				LevelSlider.value = 0f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 1)
			{
				// As on the Desert side, levels 0 and 1 both map to 0.
				LevelSlider.value = 0f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 2)
			{
				LevelSlider.value = 0.01994719f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 3)
			{
				LevelSlider.value = 0.04606163f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 4)
			{
				LevelSlider.value = 0.06279507f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 5)
			{
				LevelSlider.value = 0.08833473f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 6)
			{
				LevelSlider.value = 0.1057996f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 7)
			{
				LevelSlider.value = 0.1346629f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 8)
			{
				LevelSlider.value = 0.1438681f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 9)
			{
				LevelSlider.value = 0.1665864f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 10)
			{
				LevelSlider.value = 0.1895145f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 11)
			{
				LevelSlider.value = 0.2097405f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 12)
			{
				LevelSlider.value = 0.2359458f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 13)
			{
				LevelSlider.value = 0.2535412f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 14)
			{
				LevelSlider.value = 0.2745728f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 15)
			{
				LevelSlider.value = 0.2960403f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 16)
			{
				LevelSlider.value = 0.316804f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 17)
			{
				LevelSlider.value = 0.3384754f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 18)
			{
				LevelSlider.value = 0.3642221f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 19)
			{
				LevelSlider.value = 0.3856962f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 20)
			{
				LevelSlider.value = 0.4036774f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 21)
			{
				LevelSlider.value = 0.4277227f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 22)
			{
				LevelSlider.value = 0.4508379f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 23)
			{
				LevelSlider.value = 0.4705424f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 24)
			{
				LevelSlider.value = 0.4896713f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 25)
			{
				LevelSlider.value = 0.5117127f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 26)
			{
				LevelSlider.value = 0.5297335f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 27)
			{
				LevelSlider.value = 0.5539579f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 28)
			{
				LevelSlider.value = 0.5737222f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 29)
			{
				LevelSlider.value = 0.599202f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 30)
			{
				// Forest levels 30 and 31 share 0.6118726, matching the Desert table.
				LevelSlider.value = 0.6118726f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 31)
			{
				LevelSlider.value = 0.6118726f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 32)
			{
				LevelSlider.value = 0.6526724f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 33)
			{
				LevelSlider.value = 0.6727068f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 34)
			{
				LevelSlider.value = 0.694365f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 35)
			{
				LevelSlider.value = 0.7155401f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 36)
			{
				LevelSlider.value = 0.739162f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 37)
			{
				LevelSlider.value = 0.7618337f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 38)
			{
				LevelSlider.value = 0.7845348f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 39)
			{
				LevelSlider.value = 0.8065771f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 40)
			{
				LevelSlider.value = 0.8282269f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 41)
			{
				LevelSlider.value = 0.8530313f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 42)
			{
				LevelSlider.value = 0.8723148f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 43)
			{
				LevelSlider.value = 0.8932673f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 44)
			{
				LevelSlider.value = 0.9154974f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 45)
			{
				LevelSlider.value = 0.9362745f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 46)
			{
				LevelSlider.value = 0.9595718f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 47)
			{
				LevelSlider.value = 0.9850991f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 48)
			{
				// Forest levels 48 and 49 both reach 1; a ForestLevel outside 0 to 49 matches
				// nothing and leaves the scrollbar where it was.
				LevelSlider.value = 1f;
			}
			else if (PlayerPrefs.GetInt("ForestLevel") == 49)
			{
				LevelSlider.value = 1f;
			}
		}
	}
}
