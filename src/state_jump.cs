/*
 * Launches a jump on entry and lets held direction keys steer the character while the jump state
 * lasts; it sets no trigger itself.
 */
using UnityEngine;

public class state_jump : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // With a direction held, the jump keeps the last stored horizontalMotion: after running at
        // runspeed 6 facing right with jumpstrength 8, velocity becomes (6, 8); otherwise it is
        // (0, 8).
        if (Input.GetButton("Left") || Input.GetButton("Right"))
        {
            animator.GetComponentInParent<movement>().JumpThisCharacter(true);
        }
        else
        {
            animator.GetComponentInParent<movement>().JumpThisCharacter(false);

        }
    }
        // Update is called once per frame
        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Steering keeps the current vertical velocity.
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


        

        
    }
}
