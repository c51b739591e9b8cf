/*
 * Steers a falling character and ends the fall on landing: held Left or Right sets horizontal
 * velocity while the vertical part is left to physics, and touching ground fires the walk or idle
 * trigger.
 */
using UnityEngine;

public class state_fall : StateMachineBehaviour
{
    private RaycastHit2D hit;
    // Update is called once per frame
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // With no direction held, the Rigidbody2D keeps whatever horizontal velocity it already
        // had.
        if (Input.GetButton("Left") || Input.GetButton("Right"))
        {
            if (Input.GetButton("Run"))
            {
                animator.GetComponentInParent<movement>().horizontalMotion = animator.GetComponentInParent<movement>().runspeed;
                animator.GetComponentInParent<movement>().RunThisCharacter();

            }
            else
            {
                animator.GetComponentInParent<movement>().horizontalMotion = animator.GetComponentInParent<movement>().walkspeed;
                animator.GetComponentInParent<movement>().WalkThisCharacter();

            }


        }

        // Landing is judged by the parent BoxCollider2D against the layers in
        // movement.whatIsGround.
        if (animator.GetComponentInParent<BoxCollider2D>().IsTouchingLayers(animator.GetComponentInParent<movement>().whatIsGround) == true)
        {
            if (Input.GetButton("Left") || Input.GetButton("Right"))
            {
                animator.SetTrigger("walk");
            }
            else
            {
                animator.SetTrigger("idle");

            }


        }
    }
}
