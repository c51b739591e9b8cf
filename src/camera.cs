using UnityEngine;

public class camera : MonoBehaviour
{
    public GameObject player;
    public GameObject cameraLookAt;
    public float x_offset;
    public float y_offset;

    public GameObject cameraZoomOut;

    public GameObject leftLimit;
    public GameObject lowerLimit;
    public GameObject rightLimit;
    public GameObject upperLimit;

    public float x_position;
    public float y_position;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Only the look-at target follows the player; the animator states move the camera itself
        // toward it. Z stays at -10 so the camera sits in front of the 2D scene.
        cameraLookAt.transform.position = new Vector3(player.transform.position.x + x_offset, player.transform.position.y + y_offset, -10f);
    }
}
