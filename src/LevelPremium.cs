/*
 * A premium block the player hits. On contact while alive it plays its animation and hands itself
 * to physics. It is pushed sideways, adds a highscore point and adds one premium currency, which
 * is saved at once. Start finds the references by tag, taking playerData from the
 * GameManager-tagged object.
 */
using UnityEngine;

public class LevelPremium : MonoBehaviour
{
    public GameManager gameManager;
    public PlayerData playerData;
    public PlayerMovement playerMovement;
    public PlayerActions playerActions;

    public Animator anim;

    public Rigidbody rb;


    void Start()
    {
        gameManager = GameObject.FindWithTag("GameManager").GetComponent<GameManager>();
        playerMovement = GameObject.FindWithTag("Player").GetComponent<PlayerMovement>();
        playerActions = GameObject.FindWithTag("Player").GetComponent<PlayerActions>();
        playerData = GameObject.FindWithTag("GameManager").GetComponent<PlayerData>();       
    }

    void Update()
    {
                
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            if (gameManager.isInMenu)
            {
                gameManager.isInMenu = false;
            }

            if (!playerActions.isDead)
            {
                // Only an object tagged LevelPremium reacts, but any player contact still leaves
                // the menu.
                if (gameObject.tag == "LevelPremium")
                {
                    anim.Play("LevelPremium");
                    rb.isKinematic = false;
                    rb.useGravity = true;
                    LevelBlockOnHit();
                    playerActions.playerHighscorePoints++;
                    // PlayerData.Update caps PremiumC at 30 on its next frame. The Save below
                    // writes the value as it is before that cap.
                    playerData.PremiumC = playerData.PremiumC + 1;
                    playerData.Save();


                }
            }
        }
    }

    void LevelBlockOnHit()
    {
        if (playerMovement.isLeft)
        {
            // A push of 7, stronger than the 4 used by the extra-points block.
            rb.AddForce(-7, 0, 0, ForceMode.VelocityChange);
        }

        if (playerMovement.isRight)
        {
            rb.AddForce(7, 0, 0, ForceMode.VelocityChange);
        }
    }
}
