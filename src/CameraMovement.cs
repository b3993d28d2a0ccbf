/*
 * Places and tilts the camera relative to the player according to menu, shop and game state. Its
 * own Update is empty, so MoveCamera runs only when called from outside. Each call eases toward a
 * target by followSpeed. The menu and game targets use only the player's height, and the shop
 * target uses the player's full position. It then adds an offset for the player's current side,
 * taken from playerMovement.isRight or isLeft.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{
    public GameManager gameManager;
    public PlayerActions playerActions;
    public PlayerMovement playerMovement;
    /// <summary>
    /// Player height only, with x and z at zero; rebuilt on every MoveCamera call.
    /// </summary>
    public Vector3 playerY;

    public Transform player;

    public Vector3 MenuOffsetRight;
    public Vector3 MenuOffsetLeft;

    public Vector3 GameOffsetRight;
    public Vector3 GameOffsetLeft;

    public Vector3 ShopOffsetRight;
    public Vector3 ShopOffsetLeft;

    /// <summary>
    /// Used as the Lerp fraction per call; Vector3.Lerp clamps it to 0..1.
    /// </summary>
    public float followSpeed;
    public float LevelupEffect;
    public float shopFollowSpeed;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
                
    }

    public void MoveCamera()
    {
        playerY = new Vector3(0, player.transform.position.y, 0);

        if (gameManager.isInMenu && !gameManager.showShopUi && !gameManager.showPremiumShopUi)
        {
            if (playerMovement.isRight)
            {
                // The offset is added after the Lerp, so the camera settles at offset /
                // followSpeed from the target. For example, followSpeed 0.5 with offset (0,0,-10)
                // rests at playerY + (0,0,-20).
                transform.position = Vector3.Lerp(transform.position, playerY, followSpeed) + MenuOffsetRight;
            } else if (playerMovement.isLeft)
            {
                transform.position = Vector3.Lerp(transform.position, playerY, followSpeed) + MenuOffsetLeft;
            }
        }

        // The menu case above is a separate if, so this chain still runs. Outside the menu, only
        // position changes and rotation is left as it is.
        if (!gameManager.isInMenu)
        {
            if (playerMovement.isRight)
            {
                transform.position = Vector3.Lerp(transform.position, playerY, followSpeed) + GameOffsetRight;

            } else if (playerMovement.isLeft)
            {
                transform.position = Vector3.Lerp(transform.position, playerY, followSpeed) + GameOffsetLeft;
            }
        } else if (gameManager.showShopUi || gameManager.showPremiumShopUi)
        {
            if (playerMovement.isRight)
            {
                // The shop view follows the player's full position, not just its height.
                transform.position = Vector3.Lerp(transform.position, player.position, followSpeed) + ShopOffsetRight;

            } else if (playerMovement.isLeft)
            {
                transform.position = Vector3.Lerp(transform.position, player.position, followSpeed) + ShopOffsetLeft;
            }

            // Eases the camera level again at shopFollowSpeed while a shop is open.
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, 0, 0), shopFollowSpeed);

        } else if (!gameManager.showShopUi || !gameManager.showPremiumShopUi)
        {            
            // Reached only in the menu with no shop open, because the earlier branches catch the
            // other cases. The camera tilts toward -30 degrees about z.
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0,0,-30), followSpeed);
        }      
    }
}
