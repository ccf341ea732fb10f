/*
 * Plays short interface sounds through one shared AudioSource. PlayOneShot lets clips overlap
 * without replacing the source's assigned clip.
 */
using UnityEngine;

public class Soundmanager : MonoBehaviour
{
    public AudioSource Audio;
    public AudioClip ButtonSound;
    public AudioClip BackButtonS;
    public AudioClip GunSwipeButtonS;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void PlayButtonSound()
    {
        Audio.PlayOneShot(ButtonSound);
    }

    public void BackButtonSound()
    {
        Audio.PlayOneShot(BackButtonS);
    }

    public void GunSwipeSound()
    {
        Audio.PlayOneShot(GunSwipeButtonS);
    }
}
