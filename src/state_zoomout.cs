using UnityEngine;

public class state_zoomout : StateMachineBehaviour
{
    public float cameraSize;
    // Update is called once per frame
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Position and size both ease 5% per frame toward the zoom-out marker and cameraSize,
        // again tied to frame rate.
        animator.gameObject.transform.position = Vector3.Lerp(animator.gameObject.transform.position, animator.GetComponent<camera>().cameraZoomOut.transform.position, 0.05f);
        animator.GetComponent<Camera>().orthographicSize = Mathf.Lerp(animator.GetComponent<Camera>().orthographicSize, cameraSize, 0.05f);
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
}
