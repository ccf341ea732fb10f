/*
 * Shows one cross-promotion entry at a time from a list of GameObjects and remembers which one
 * under the PlayerPrefs key "CrossEnable". Awake shows the saved entry when it is within the list.
 * DownloadGame advances the saved position, shows the next entry, saves and opens the given link.
 */
using UnityEngine;
using UnityEngine.UI;
public class CrossPromoManager : MonoBehaviour {


    public GameObject[] _GameDataPause;
    public int current;


    void Awake()
	{
        // PlayerPrefs.GetInt returns 0 for a key never set, so the first run shows the first
        // entry.
        if(PlayerPrefs.GetInt("CrossEnable")<_GameDataPause.Length)

        
        {
            NextGame(PlayerPrefs.GetInt("CrossEnable"));
        }
        else

        {
            Debug.Log("Nothing");
        }
       
        
	}
  
	// Use this for initialization
	void Start () {
            
       
	}
	
	// Update is called once per frame
	void Update () {
	

	}
    public void   DownloadGame(string gamelink)

    {

        // The position cycles through the list. With three entries the saved value goes 0, 1, 2,
        // then back to 0.
        if (PlayerPrefs.GetInt("CrossEnable") < _GameDataPause.Length - 1)

        {
            PlayerPrefs.SetInt("CrossEnable", (PlayerPrefs.GetInt("CrossEnable") + 1));
        }

       else if (PlayerPrefs.GetInt("CrossEnable") >= _GameDataPause.Length - 1)

        {
            PlayerPrefs.SetInt("CrossEnable", 0);
        }


        NextGame(PlayerPrefs.GetInt("CrossEnable"));

        Debug.Log(PlayerPrefs.GetInt("CrossEnable"));
        // The new position is written to disk before the link opens.
        PlayerPrefs.Save();
            Application.OpenURL(gamelink);






    }
    void  NextGame(int index)

    {

        for(int i = 0; i < _GameDataPause.Length; i++)
        {
            // Activates only the entry at the stored position and hides every other one.
            if(i== PlayerPrefs.GetInt("CrossEnable"))
            {

                _GameDataPause[i].gameObject.SetActive(true);
            }
            else
            {
                _GameDataPause[i].gameObject.SetActive(false);
            }

        }


    }




}
