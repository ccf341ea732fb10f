/*
 * Switches which of seven assigned UI panel objects is visible, driven by a single string command.
 * Panel is the only method that does anything: each recognised name turns its matching panel on
 * and the other six off, and "Back" turns all seven off. After any matched call, at most one of
 * these panels is active. Start and Update are empty, so visibility changes only through Panel.
 */
using UnityEngine;
using GooglePlayGames;			//Playservices Service
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

public class Manager : MonoBehaviour 
{

	//This is going to manager The Panels to change

	public GameObject SocialSharingPanel;
	/// <summary>
	/// Every matched case calls SetActive on all seven of these references, so each one has to be
	/// assigned before Panel runs.
	/// </summary>
	public GameObject InAppPanel;
	public GameObject GeneralPlayServicesPanel;
	public GameObject LeaderBoardPanel;
	public GameObject FriendsLoadingPanel;
	public GameObject DailyBonusPanel;
	public GameObject AdsPanel;

	/// <summary>
	/// Nothing is set up here, so the panels keep whatever active states they had in the scene
	/// until Panel is first called.
	/// </summary>
	void Start ()//When the app start or the scene becomes active this will happen first
	{
        

    }

	void Update ()//Called Every Frame
	{
	}

    /// <summary>
    /// Matching is exact and case-sensitive. A name with no case, such as "adspanel", falls through
    /// the switch and leaves every panel as it was.
    /// </summary>
    public void Panel(string panel)
	{
		switch (panel)
		{
            // Each case writes all seven states rather than only the changed ones, so the result
            // does not depend on what was shown before. For example, going from AdsPanel to
            // InAppPanel turns AdsPanel off and InAppPanel on in one call.
            case "SocialSharingPanel":

                SocialSharingPanel.SetActive(true);
                InAppPanel.SetActive(false);
                GeneralPlayServicesPanel.SetActive(false);
                LeaderBoardPanel.SetActive(false);
                FriendsLoadingPanel.SetActive(false);
                DailyBonusPanel.SetActive(false);
                AdsPanel.SetActive(false);

            break;

            case "InAppPanel":

                SocialSharingPanel.SetActive(false);
                InAppPanel.SetActive(true);
                GeneralPlayServicesPanel.SetActive(false);
                LeaderBoardPanel.SetActive(false);
                FriendsLoadingPanel.SetActive(false);
                DailyBonusPanel.SetActive(false);
                AdsPanel.SetActive(false);

            break;

            case "GeneralPlayServicesPanel":

                SocialSharingPanel.SetActive(false);
                InAppPanel.SetActive(false);
                GeneralPlayServicesPanel.SetActive(true);
                LeaderBoardPanel.SetActive(false);
                FriendsLoadingPanel.SetActive(false);
                DailyBonusPanel.SetActive(false);
                AdsPanel.SetActive(false);

            break;

            case "LeaderBoardPanel":

                SocialSharingPanel.SetActive(false);
                InAppPanel.SetActive(false);
                GeneralPlayServicesPanel.SetActive(false);
                LeaderBoardPanel.SetActive(true);
                FriendsLoadingPanel.SetActive(false);
                DailyBonusPanel.SetActive(false);
                AdsPanel.SetActive(false);

            break;

            case "FriendsLoadingPanel":

                SocialSharingPanel.SetActive(false);
                InAppPanel.SetActive(false);
                GeneralPlayServicesPanel.SetActive(false);
                LeaderBoardPanel.SetActive(false);
                FriendsLoadingPanel.SetActive(true);
                DailyBonusPanel.SetActive(false);
                AdsPanel.SetActive(false);

            break;

            // This label has a lowercase b, so callers must pass exactly this spelling to show
            // DailyBonusPanel.
            case "DailybonusPanel":

            SocialSharingPanel.SetActive(false);
            InAppPanel.SetActive(false);
            GeneralPlayServicesPanel.SetActive(false);
            LeaderBoardPanel.SetActive(false);
            FriendsLoadingPanel.SetActive(false);
            DailyBonusPanel.SetActive(true);
            AdsPanel.SetActive(false);

            break;

            case "AdsPanel":

            SocialSharingPanel.SetActive(false);
            InAppPanel.SetActive(false);
            GeneralPlayServicesPanel.SetActive(false);
            LeaderBoardPanel.SetActive(false);
            FriendsLoadingPanel.SetActive(false);
            DailyBonusPanel.SetActive(false);
            AdsPanel.SetActive(true);

            break;

            // Back leaves none of the seven panels showing. Scene objects outside this set are not
            // touched.
            case "Back":

            SocialSharingPanel.SetActive(false);
            InAppPanel.SetActive(false);
            GeneralPlayServicesPanel.SetActive(false);
            LeaderBoardPanel.SetActive(false);
            FriendsLoadingPanel.SetActive(false);
            DailyBonusPanel.SetActive(false);
            AdsPanel.SetActive(false);

            break;
        }
    }
}
