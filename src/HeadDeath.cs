/*
 * Death spawns a dead body at the parent's pose and a score effect at this object's pose, adds 50
 * to TotalScore and 1 to TotalDinoKilled, then destroys the parent.
 */
using UnityEngine;

public class HeadDeath : MonoBehaviour
{
	public GameObject Parent;

	public GameObject MainCamera;

	public GameObject DeadBody;

	public GameObject HeadIcon;

	public GameObject HeadScore;

	private void Start()
	{
		MainCamera = GameObject.FindWithTag("MainCamera");
	}

	private void Update()
	{
		// While the game panel is shown, the head icon is hidden once the camera's RaycastTodedect
		// reports no detection.
		if (GameObject.Find("GameManager").GetComponent<GameManager>().GamePanel.activeSelf)
		{
			if (!MainCamera.GetComponent<RaycastTodedect>().detected)
			{
				HeadIcon.SetActive(false);
			}
		}
	}

	public void Death()
	{
		Instantiate(DeadBody, Parent.transform.position, Parent.transform.rotation);
		Instantiate(HeadScore, transform.position, transform.rotation);
		PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 50);
		PlayerPrefs.SetInt("TotalDinoKilled", PlayerPrefs.GetInt("TotalDinoKilled") + 1);
		Destroy(Parent);
	}
}
