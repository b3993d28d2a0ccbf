/*
 * Moves the player up a vertical track while switching between lanes at x = -8 and 8. Each tap
 * flips the lane and sets the target height to the current target plus upSpeed plus a tap boost.
 * The boost grows with taps and shrinks over time. Update raises the target by newUpPos every
 * frame and eases the transform toward it by moveSpeed. During play outside the menu, newUpPos
 * grows by upSpeedFactor once per second up to 0.6, and PlayerActions resets it to 0.2 on death.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public PlayerActions playerActions;
    public CameraMovement cameraMovement;
    public GameManager gameManager;
    public LevelSpawner levelSpawner;
    public PlayerData playerData;
    public BackgroundScript backgroundScript;

    public float newUpPos;
    public float moveSpeed;
    public float upSpeed;

    public float upSpeedBoostTap;
    public float upSpeedBoostTapAdd;
    public float upSpeedBoostTapRemove;

    public float upSpeedFactor;

    public bool input;

    public bool isRight;
    public bool isLeft;

    public float tapBoostTimer;
    public float timer;

    Vector3 menuPos;
    Vector3 newPos;

    void Start()
    {
        isRight = true;
        isLeft = false;

        newPos = transform.position;
    }

    void Update()
    {
        timer -= Time.deltaTime;

        if (!playerActions.isDead)
        {
            if (timer <= 0)
            {
                // Resetting to 1 gives one climb-speed step per second of play; while dead the
                // timer is held at 1, so the first step after a restart comes a second later.
                timer = 1;

                if (!gameManager.isInMenu)
                {
                    if (gameManager.showMenuUi)
                    {
                        
                    } else if (!gameManager.showMenuUi)
                    {                  
                        newUpPos += upSpeedFactor;
                    }

                    // For example, starting at 0.2 with upSpeedFactor 0.1, the cap of 0.6 is
                    // reached after four seconds.
                    if (newUpPos >= .6f)
                    {
                        newUpPos = .6f;
                    }
                }
            }
        }
        else if (playerActions.isDead)
        {
            timer = 1;
        }

        tapBoostTimer += Time.deltaTime;

        // Every half second the boost drops by upSpeedBoostTapRemove, with a floor of 0.5; taps
        // add upSpeedBoostTapAdd up to 3.
        if (tapBoostTimer >= .5f)
        {
            upSpeedBoostTap -= upSpeedBoostTapRemove;

            tapBoostTimer = 0;
        }

        if (upSpeedBoostTap <= .5f)
        {
            upSpeedBoostTap = .5f;
        }

        // The target rises by newUpPos every frame, so the climb rate depends on frame rate; at 60
        // fps and 0.2 that is 12 units per second.
        newPos.y += newUpPos;

        // moveSpeed is the Lerp fraction per frame, clamped to 0..1 by Vector3.Lerp.
        transform.position = Vector3.Lerp(transform.position, newPos, moveSpeed);        
    }

    public void Movevement()
    {
        upSpeedBoostTap = upSpeedBoostTap + upSpeedBoostTapAdd;

        if (upSpeedBoostTap >= 3)
        {
            upSpeedBoostTap = 3;
        }

        // The boost is added before the canMove check, so it also grows on taps that move nothing.
        Vector3 left = new Vector3(-8, newPos.y + upSpeed + upSpeedBoostTap, 0.0f);
        Vector3 right = new Vector3(8, newPos.y + upSpeed + upSpeedBoostTap, 0.0f);
        
        if (playerActions.canMove)
        {
            playerData.TapCounter++;
            playerActions.playerLiveTapCounter++;

            // Held at 1: it only records that at least one tap happened, which PlayerActions needs
            // before it allows a level-up.
            if (playerActions.playerLiveTapCounter >= 1)
            {
                playerActions.playerLiveTapCounter = 1;
            }

            // Right moves to x = -8 and becomes left, and left does the reverse; with neither flag
            // set, a tap changes no lane.
            if (isRight)
            {
                newPos = left;
                isLeft = true;
                isRight = false;
            }
            else if (isLeft)
            {
                newPos = right;
                isLeft = false;
                isRight = true;
            }            
        }
    }
}
