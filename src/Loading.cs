using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using SA.Common.Pattern;

public class Loading : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
        // Google Play sign-in starts before the menu loads.
        Singleton<GooglePlayConnection>.Instance.Connect();
        StartCoroutine("Load");
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    IEnumerator Load()
    {
        // The splash stays at least three seconds; the connection is not awaited.
        yield return new WaitForSeconds(3);
        // The scene switches once the async load finishes.
        SceneManager.LoadSceneAsync("Menu");
    }
}
