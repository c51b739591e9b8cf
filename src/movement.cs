using UnityEngine;

public class movement : MonoBehaviour
{
    public float walkspeed;
    public float runspeed;
    public float jumpstrength;
    public LayerMask whatIsGround;

    public float horizontalMotion;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void WalkThisCharacter()
    {
        horizontalMotion = walkspeed;
        // Speed is assigned as a velocity, so it does not change with frame rate. Vertical
        // velocity is kept.
        GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponentInChildren<facing>().facingNumber * horizontalMotion, GetComponent<Rigidbody2D>().velocity.y);
    }
    public void RunThisCharacter()
    {
        horizontalMotion = runspeed;
        GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponentInChildren<facing>().facingNumber * horizontalMotion, GetComponent<Rigidbody2D>().velocity.y);
    }
    /// <summary>
    /// With no horizontal input the jump is straight up; otherwise it uses the last
    /// horizontalMotion, whether walk or run.
    /// </summary>
    public void JumpThisCharacter(bool isMovingHorizontal)
    {
        if (isMovingHorizontal == true)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponentInChildren<facing>().facingNumber * horizontalMotion, jumpstrength);
        }
        else
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(0f, jumpstrength);
        }
        
    }

    public void FallThisCharacter()
    {
        // Sets the upward velocity to jumpstrength, not a downward one.
        GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponentInChildren<facing>().facingNumber * walkspeed, jumpstrength);
    }
    
}
