/*
 * Drives the character at runspeed each frame and switches to walk, jump, idle or fall from input
 * and ground contact.
 */
using UnityEngine;

public class state_run : StateMachineBehaviour
{

    // Update is called once per frame
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.GetComponentInParent<movement>().RunThisCharacter();


        if (Input.GetButton("Run") != true)
        {
            animator.SetTrigger("walk");
        }




        if (Input.GetButtonDown("Jump"))
        {

            animator.SetTrigger("jump");

        }

        // Holding Left and Right together, or neither, counts as no direction and returns to idle.
        if (Input.GetButton("Left") && Input.GetButton("Right"))
        {
            animator.SetTrigger("idle");

        }

        if ((Input.GetButton("Left") ||  Input.GetButton("Right")) == false)
        {
            animator.SetTrigger("idle");
        }

        // Leaving contact with every whatIsGround layer sets fall.
        if (animator.GetComponentInParent<Collider2D>().IsTouchingLayers(animator.GetComponentInParent<movement>().whatIsGround) == false)
        {
            animator.SetTrigger("fall");


        }




    }
}
