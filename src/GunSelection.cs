/*
 * Drives a gun shop screen that shows one gun model at a time and highlights its button. Each
 * frame, GunPriceF refreshes the gun's price and name and offers Buy or Select. The chosen index
 * is stored under the PlayerPrefs key GUN and restored on Start. Owning gun n means the key
 * UNLOCKn holds 1, paid for out of TotalScore.
 */
using UnityEngine;
using UnityEngine.UI;

public class GunSelection : MonoBehaviour
{
	public GameObject[] GunsModel;

	public Image[] ButtonSprite;

	public Sprite SelectedSprite;

	public Sprite NormalSprite;

	public Animator BuyPanelAnim;

	public Animator GunSpecAnim;

	public int[] GunPrice;

	public string[] GunName;

	public Text PriceText;

	public Text totalScoretext;

	public Text NameText;

	public int GunIndex;

	public GameObject BuyButton;

	public GameObject SelectButton;

	public GameObject GunStatus;

	private void Start()
	{
		// This runs on every start, so gun 0 is always owned.
		PlayerPrefs.SetInt("UNLOCK0", 1);
		SelectGun(PlayerPrefs.GetInt("GUN"));
		GunSpecAnim.Play(PlayerPrefs.GetInt("GUN").ToString());
	}

	private void Update()
	{
		GunPriceF();
	}

	public void SelectGun(int Gun)
	{
		// GunsModel and ButtonSprite are walked in parallel by index, so ButtonSprite needs at
		// least as many entries.
		for (int i = 0; i < GunsModel.Length; i++)
		{
			if (i == Gun)
			{
				GunsModel[i].SetActive(true);
				ButtonSprite[i].sprite = SelectedSprite;
			}
			else
			{
				GunsModel[i].SetActive(false);
				ButtonSprite[i].sprite = NormalSprite;
			}
		}
		GunIndex = Gun;
		PlayerPrefs.SetInt("GUN", Gun);
		// The animator state is named by the index, so gun 2 plays state "2".
		GunSpecAnim.Play(PlayerPrefs.GetInt("GUN").ToString());
	}

	public void Buy()
	{
		int totalScore = PlayerPrefs.GetInt("TotalScore");
		// Example: with TotalScore 300 and price 250, 50 is left and the gun unlocks; with 200,
		// the else branch runs instead.
		if (totalScore >= GunPrice[GunIndex])
		{
			PlayerPrefs.SetInt("TotalScore", totalScore - GunPrice[GunIndex]);
			PlayerPrefs.SetInt("UNLOCK" + GunIndex, 1);
			GameServicesManager.Instance.CallAchievement();
		}
		else if (totalScore < GunPrice[GunIndex])
		{
			print("not enough price of " + GunPrice[GunIndex]);
			BuyPanelAnim.Play("NOTENOUGH");
			PlayerPrefs.SetInt("UNLOCK" + GunIndex, 0);
		}
	}

	public void GunPriceF()
	{
		PriceText.text = GunPrice[GunIndex].ToString();
		NameText.text = GunName[GunIndex];
		if (PlayerPrefs.GetInt("UNLOCK" + GunIndex) == 1)
		{
			BuyButton.SetActive(false);
			SelectButton.SetActive(true);
			GunStatus.SetActive(false);
		}
		else
		{
			BuyButton.SetActive(true);
			SelectButton.SetActive(false);
			GunStatus.SetActive(true);
		}
	}

	public void ok()
	{
		BuyPanelAnim.Play("OK");
	}
}
