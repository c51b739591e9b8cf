/*
 * Moves the character at walkspeed in the facing direction each frame and sets the run, idle, jump
 * or fall trigger from input and ground contact.
 */
using UnityEngine;

public class state_walk : StateMachineBehaviour
{

    // Update is called once per frame
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.GetComponentInParent<movement>().WalkThisCharacter();



        // Holding Run while walking switches to run; releasing it there returns to walk.
        if (Input.GetButton("Run"))
        {
            animator.SetTrigger("run");
        }

        // Left and Right held together cancel out and lead to idle.
        if (Input.GetButton("Left") && Input.GetButton("Right"))
        {
            animator.SetTrigger("idle");

        }

        if ((Input.GetButton("Left") ||  Input.GetButton("Right")) == false)
        {
            animator.SetTrigger("idle");
        }




        if (Input.GetButtonDown("Jump"))
        {

            
            animator.SetTrigger("jump");

        }

        if (animator.GetComponentInParent<Collider2D>().IsTouchingLayers(animator.GetComponentInParent<movement>().whatIsGround) == false)
        {
            animator.SetTrigger("fall");
        }


    }
}
