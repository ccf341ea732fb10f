using UnityEngine;

/// <summary>
/// The player's health, lowered by DinoAI.Attack. When it reaches 0 during play, the level shows
/// its game-over screen.
/// </summary>
public class playercontroller : MonoBehaviour
{
    public float hitpoints = 100;

    void Update()
    {
        if (hitpoints <= 0 && GameManager.PlayerAlive)
        {
            GameObject.Find("GameManager").GetComponent<GameManager>().Gamepanel("GameOverPanel");
        }
    }
}
