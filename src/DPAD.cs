/*
 * Drives the player from keyboard axes, two power-up keys and touch callbacks on an on-screen pad.
 * Update only latches Shift and F presses. FixedUpdate moves and jumps the player, sets
 * downArrowPressed from the vertical axis, and calls ActivatePowerUp on every active child of p1
 * or p2. The touch methods split the pad into bands more than 0.35 units above and below it for
 * jumping and the down flag, with sideways movement in between. Chest reads downArrowPressed
 * before releasing loot.
 */
using UnityEngine;

public class DPAD : MonoBehaviour
{
    public GameObject player;
    public GameObject dPad;
    Vector2 ogTouch;
    Vector2 ogPos;
    public bool upArrowPressed, downArrowPressed;
    public Vector3 ogPos1;
    public float jumpForce = .1f;
    public GameObject p1, p2;
    bool downKeyPressed, leftShiftPressed, fPressed;

    void Start()
    {
        // ogPos is the pad's resting position, restored when a touch ends or leaves.
        ogPos = transform.position;
    }

    void Update()
    {
        // Key presses are caught every frame and kept until the next physics step uses them.
        leftShiftPressed |= Input.GetKeyDown(KeyCode.LeftShift);
        fPressed |= Input.GetKeyDown(KeyCode.F);
    }

    private void FixedUpdate()
    {
        player.GetComponent<Player>().MovePlayer(new Vector2(Input.GetAxis("Horizontal") , 0));
        // Only an exact zero axis stops the walking animation, and MovePlayer is called even then.
        if(Input.GetAxis("Horizontal") == 0)
        {
            player.GetComponent<Player>().anim.SetBool("Walking", false);
        }
        //Jump
        if(Input.GetAxis("Vertical") > 0)
        {
            player.GetComponent<Player>().Jump(jumpForce);
            // Jumping clears the down flag so it cannot stay set from an earlier press.
            downArrowPressed = false; 

        }
        if (Input.GetAxis("Vertical") < 0)
        {
            downArrowPressed = true; 
            downKeyPressed = true;
        }
        // Only a released down key clears the flag, so a touch on the pad keeps it.
        else if(Input.GetAxis("Vertical") == 0 && downKeyPressed)
        {
            downArrowPressed = false; 
            downKeyPressed = false;
        }


        if(leftShiftPressed)
        {
            // Clearing the latch before acting means one Shift press fires the power-ups once.
            leftShiftPressed = false;
            foreach (Transform child in p1.transform)
            {
                if (child.gameObject.activeSelf)
                {
                   child.gameObject.GetComponent<PowerUp>().ActivatePowerUp(); 
                }
            }
        }
        if (fPressed)
        {
            fPressed = false;
            foreach (Transform child in p2.transform)
            {
                if (child.gameObject.activeSelf)
                {
                    child.gameObject.GetComponent<PowerUp>().ActivatePowerUp();
                }
            }
        }
    }

    /// <summary>
    /// With the pad at y 0, a touch at y -0.5 sets the down flag and one at y 0.5 tries a jump. A
    /// touch between those bands only records ogTouch.
    /// </summary>
    void OnTouchDown(Vector3 point)
    {
        ogTouch = point;
        
        //Needs to be seperate for dpad control
        if(point.y < transform.position.y - .35f)
        {
            downArrowPressed = true; 
            return; 
        }
        else if(point.y > transform.position.y + .35f)
        {
            // The result of Jump(0) decides whether the real jump happens and ogPos1 is recorded.
            if(player.GetComponent<Player>().Jump(0))
            {
                ogPos1 = player.transform.position;
                upArrowPressed = true; 
                player.GetComponent<Player>().Jump(jumpForce);
            }
            
            return; 
        }
    }
    void OnTouchUp()
    {
        player.GetComponent<Player>().anim.SetBool("Walking", false);
        transform.position = ogPos;
        downArrowPressed = false;
        upArrowPressed = false;
        ogPos1 = new Vector2(0, -40);
    }

    void OnTouchStay(Vector3 point)
    {
        // The sideways band is measured from ogPos, while the jump and down bands use the current
        // transform position. The direction passed to MovePlayer is not normalised, so it grows
        // with the touch's distance from the pad.
        if ((point.x < ogPos.x || point.x > ogPos.x) &&
            (point.y < ogPos.y + .35f && point.y > ogPos.y - .35f))
        {

            Vector2 dir = point - transform.position;
            player.GetComponent<Player>().MovePlayer(dir);

        }
        else if(point.y > transform.position.y + .35f)
        {
            player.GetComponent<Player>().Jump(jumpForce);
            Debug.Log("jump"); 
        }
        //Needs to be seperate for dpad control
        else if (point.y < transform.position.y - .35f)
        {
            downArrowPressed = true; 
        }
    }
    void OnTouchExit()
    {
        player.GetComponent<Player>().anim.SetBool("Walking", false);
        transform.position = ogPos;
        downArrowPressed = false;
        upArrowPressed = false;
        // Unlike OnTouchUp, leaving the pad also sets canJump to false on the player.
        player.GetComponent<Player>().canJump = false;
        ogPos1 = new Vector2(0, -40);
    }
}
