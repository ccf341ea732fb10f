/*
 * Moves and turns the object from the Vertical and Horizontal axes and reflects the result in
 * IsWalking, IsRunning and IsIdle. Any of IsAttacking, IsHurting or IsDying freezes it, leaving
 * translation at 0 so the idle flags get set, until AnimationFinished or another script clears
 * them.
 */
using UnityEngine;

public class Move : MonoBehaviour
{

    public float speed = 2.0f;
    public float rotationSpeed = 75.0f;
    public float runSpeed = 1.0f;
    public float walkSpeed = 3.0f;
    /// <summary>
    /// Static, so every Move shares one Animator and the last Start to run sets it.
    /// </summary>
    static Animator anim;


    void Start()
    {
        anim = GetComponent<Animator>();
    }


    public void AnimationFinished()
    {
        if (anim.GetBool("IsAttacking"))
        {
            anim.SetBool("IsAttacking", false);
        }

        if (anim.GetBool("IsHurting"))
        {
            anim.SetBool("IsHurting", false);
        }
    }


    void Update()
    {
       float translation = 0;

        if(!anim.GetBool("IsAttacking") && !anim.GetBool("IsHurting") && !anim.GetBool("IsDying"))
        {

            // speed is reassigned below after moving, so a walk/run switch shows up one frame
            // later; at walkSpeed 3, Vertical 1 and deltaTime 0.02 the step is 0.06.
            translation = Input.GetAxis("Vertical") * speed;
            float rotation = Input.GetAxis("Horizontal") * rotationSpeed;

            translation *= Time.deltaTime;
            rotation *= Time.deltaTime;

            transform.Translate(0, 0, translation);
            transform.Rotate(0, rotation, 0);
          


        }

        // Holding Shift with no movement falls through to the else branch, which sets idle.
        if(Input.GetKey(KeyCode.LeftShift) && translation != 0)
        {
            if(translation != 0)
            {
                anim.SetBool("IsRunning", true);
                anim.SetBool("IsWalking", false);
                anim.SetBool("IsIdle", false);
                speed = runSpeed;
            }
        }

        else
        {

            if (translation != 0)
            {
                anim.SetBool("IsWalking", true);
                anim.SetBool("IsRunning", false);
                anim.SetBool("IsIdle", false);
                speed = walkSpeed;
            }

            if (translation == 0)
            {
                anim.SetBool("IsIdle", true);
                anim.SetBool("IsWalking", false);
                anim.SetBool("IsRunning", false);

            }
        }
    }
}
