using UnityEngine;

/// <summary>
/// A dinosaur's health. Full health is 100; the AI scripts treat more than 95 as unhurt. At 0 or
/// below the object gets its Death message once and is destroyed.
/// </summary>
public class EnemyHealth : MonoBehaviour
{
    public float hitpoints = 100;
    bool dead;

    void Update()
    {
        if (hitpoints <= 0 && !dead)
        {
            dead = true;
            SendMessage("Death");
            Destroy(gameObject);
        }
    }
}
