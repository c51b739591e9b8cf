/*
 * Holds the character still on the ground and picks the next state from input, setting the run,
 * walk, jump or fall trigger.
 */
using UnityEngine;

public class state_idle : StateMachineBehaviour
{

    // Update is called once per frame
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Both velocity components are zeroed each frame, so the character does not slide or drift
        // while idle.
        animator.GetComponentInParent<Rigidbody2D>().velocity = new Vector2(0f, 0f);

        if (Input.GetButton("Left"))
        {
            if (Input.GetButton("Run"))
            {
                animator.SetTrigger("run");
            }
            else
            {
                animator.SetTrigger("walk");

            }
        }
        else if (Input.GetButton("Right")  == true)
        {
            if (Input.GetButton("Run"))
            {
                animator.SetTrigger("run");
            }
            else
            {
                animator.SetTrigger("walk");

            }
        }

        if (Input.GetButtonDown("Jump"))
        {

            animator.SetTrigger("jump");

        }

        // Losing contact with the ground layers sets fall, even with no input.
        if (animator.GetComponentInParent<Collider2D>().IsTouchingLayers(animator.GetComponentInParent<movement>().whatIsGround) == false)
        {
            animator.SetTrigger("fall");


        }


    }
}
