/*
 * A level block the player hits in two stages, with the object's own tag recording the stage. The
 * first contact while alive adds a highscore point, takes 5 from playerPoints and retags the
 * block. A contact with the retagged block takes 10 more, hands the block to physics and knocks it
 * sideways. Start finds the manager and player references by tag.
 */
using UnityEngine;

public class LevelExtrapoints : MonoBehaviour
{
    public GameManager gameManager;    
    public PlayerMovement playerMovement;
    public PlayerActions playerActions;

    public Rigidbody rb;
    public Animator anim;

    /// <summary>
    /// Needs three entries, shown one at a time: 0 before any hit, 1 after the first, 2 after the
    /// second.
    /// </summary>
    public GameObject[] text;

    public bool isTagged;

    void Start()
    {
        anim = GetComponent<Animator>();

        // Needs objects tagged GameManager and Player in the scene; FindWithTag returns null
        // otherwise and GetComponent then throws.
        gameManager = GameObject.FindWithTag("GameManager").GetComponent<GameManager>();
        playerMovement = GameObject.FindWithTag("Player").GetComponent<PlayerMovement>();
        playerActions = GameObject.FindWithTag("Player").GetComponent<PlayerActions>();
    }

    void Update()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            // Any player contact leaves the menu, even while the player is dead.
            if (gameManager.isInMenu)
            {
                gameManager.isInMenu = false;
            }

            if (!playerActions.isDead)
            {
                if (gameObject.tag == "LevelExtraPoints")
                {
                    anim.Play("LevelExtrapoints_Hit");
                    playerActions.playerHighscorePoints++;
                    // The next contact takes the branch below. The tag is not changed again, so
                    // every later contact repeats that branch.
                    gameObject.tag = "LevelExtraPointsHit";

                    // PlayerActions levels up once playerPoints is at most 0 after a tap. For
                    // example, at level 5 with 5 points, this hit leaves 0 and triggers LevelUp.
                    playerActions.playerPoints -= 5;

                    text[0].SetActive(false);
                    text[1].SetActive(true);
                }
                else if (gameObject.tag == "LevelExtraPointsHit")
                {
                    rb.isKinematic = false;
                    rb.useGravity = true;
                    anim.Play("LevelExtrapoints_Hit");

                    playerActions.playerPoints -= 10;

                    LevelBlockOnHit();
                    text[1].SetActive(false);
                    text[2].SetActive(true);                    
                }
            }
        }
    }

    void LevelBlockOnHit()
    {
        if (playerMovement.isLeft)
        {
            // VelocityChange adds 4 units per second directly, ignoring mass. The push follows the
            // player's current side, and there is no push if neither side flag is set.
            rb.AddForce(-4, 0, 0, ForceMode.VelocityChange);
        }

        if (playerMovement.isRight)
        {
            rb.AddForce(4, 0, 0, ForceMode.VelocityChange);
        }
    }

}
