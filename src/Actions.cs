/*
 * Polls the keyboard each frame and drives the child Animator. A, H and D each fire a trigger and
 * raise the matching IsAttacking, IsHurting or IsDying flag, while Escape fires Rebirth and lowers
 * all three flags, which are the ones Move checks before moving.
 */
using UnityEngine;

public class Actions : MonoBehaviour
{

    Animator anim;
    CharacterController controller;

    // Start is called before the first frame update
    void Start()
    {
        controller = GetComponent<CharacterController>();
        anim = gameObject.GetComponentInChildren<Animator>();
    }

    void Attack()
    {
        if (Input.GetKeyDown(KeyCode.A))
        {
            anim.SetTrigger("Attack");
            anim.SetBool("IsAttacking", true);
        }
    }

    void Hurt()
    {
        if (Input.GetKeyDown(KeyCode.H))
        {
            anim.SetTrigger("Hurt");
            anim.SetBool("IsHurting", true);
        }
    }

    void Die()
    {
        if (Input.GetKeyDown(KeyCode.D))
        {
            anim.SetTrigger("Die");
            anim.SetBool("IsDying", true);
        }
    }

    void Rebirth()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            anim.SetTrigger("Rebirth");
            anim.SetBool("IsAttacking", false);
            anim.SetBool("IsDying", false);
            anim.SetBool("IsHurting", false);
        }
    }


    /// <summary>
    /// Rebirth is called last, so if Escape and A are pressed in the same frame, all flags end up
    /// false while both triggers stay set.
    /// </summary>
    void Update()
    {
        Attack();
        Hurt();
        Die();
        Rebirth();
    }
}
