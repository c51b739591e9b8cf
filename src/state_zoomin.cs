/*
 * Eases the camera back to a close view that follows the look-at point inside four limit objects,
 * reading them from the camera component when the state starts.
 */
using UnityEngine;

public class state_zoomin : StateMachineBehaviour
{
    public float cameraSize;

    public float x_position;
    public float y_position;

    /// <summary>
    /// These are overwritten on state entry with the camera component's limits, so values set here
    /// in the inspector are replaced.
    /// </summary>
    public GameObject leftLimit;
    public GameObject lowerLimit;
    public GameObject rightLimit;
    public GameObject upperLimit;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        leftLimit = animator.GetComponent<camera>().leftLimit;
        lowerLimit = animator.GetComponent<camera>().lowerLimit;
        rightLimit = animator.GetComponent<camera>().rightLimit;
        upperLimit = animator.GetComponent<camera>().upperLimit;
    }

    // Update is called once per frame
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Each frame closes 5% of the gap to cameraSize: a size of 10 with cameraSize 5 becomes
        // 9.75.
        animator.GetComponent<Camera>().orthographicSize = Mathf.Lerp(animator.GetComponent<Camera>().orthographicSize, cameraSize, 0.05f);

        // Clamping keeps the target inside the limits: a look-at x of 12 with limits at 0 and 10
        // gives 10.
        x_position = Mathf.Clamp(animator.GetComponent<camera>().cameraLookAt.transform.position.x, leftLimit.transform.position.x, rightLimit.transform.position.x);
        y_position = Mathf.Clamp(animator.GetComponent<camera>().cameraLookAt.transform.position.y, lowerLimit.transform.position.y, upperLimit.transform.position.y);

        animator.gameObject.transform.position = Vector3.Lerp(animator.gameObject.transform.position, new Vector3(x_position, y_position, -10f), 0.05f);
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }

}
