using UnityEngine;

public class facing : MonoBehaviour
{
    public bool isFacingRight;

    public int facingNumber;
    // Start is called before the first frame update
    void Start()
    {
        isFacingRight = true;
    }

    // Update is called once per frame
    void Update()
    {
        // When both buttons are held, Right is checked second and wins, so the character faces
        // right.
        if (Input.GetButton("Left"))
        {
            isFacingRight = false;
        }
        if (Input.GetButton("Right"))
        {
            isFacingRight = true;
        }

        

        if (isFacingRight)
        {
            facingNumber = 1;
            transform.eulerAngles = new Vector3(0f, 0f, 0f);
        }
        else
        {
            facingNumber = -1;
            // A 180-degree Y rotation mirrors the sprite and its children, and facingNumber gives
            // movement its sign.
            transform.eulerAngles = new Vector3(0f, 180f, 0f);
        }
    }
}
