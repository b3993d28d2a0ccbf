/*
 * When the player enters this trigger, it clears the menu flag. If the player is alive and this
 * object is tagged LevelShield, it plays the particle and animation, lets the rigidbody fall and
 * adds a life. Start finds the manager and player components by tag, so those tagged objects must
 * already be in the scene.
 */
using UnityEngine;

public class LevelShield : MonoBehaviour
{
    public GameManager gameManager;
    public PlayerMovement playerMovement;
    public PlayerActions playerActions;
    public Rigidbody rb;
    public ParticleSystem particle;
    public Animator anim;

    void Start ()
    {
        anim = GetComponent<Animator>();
        gameManager = GameObject.FindWithTag ("GameManager").GetComponent<GameManager>();
        playerMovement = GameObject.FindWithTag ("Player").GetComponent<PlayerMovement>();
        playerActions = GameObject.FindWithTag ("Player").GetComponent<PlayerActions>();
    }

    void Update () 
    {
      
    }
    
    void OnTriggerEnter(Collider other) 
    {
        if (other.tag == "Player") {
          if(gameManager.isInMenu){
              gameManager.isInMenu = false;
          }
          
          // Each qualifying trigger entry adds exactly one life, so repeated touches keep adding
          // lives.
          if(!playerActions.isDead && gameObject.tag == "LevelShield"){
              particle.Play();
              anim.Play("LevelShield");
              rb.isKinematic = false;
              rb.useGravity = true;
              playerActions.playerLives++;
          }
        }
    }
}
