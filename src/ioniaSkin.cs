/*
 * Grow lengthens the trail's particle start lifetime by 0.003 while not in a menu; Update resets
 * it to originalSize whenever the player is dead.
 */
using UnityEngine;

public class ioniaSkin : MonoBehaviour
{
    public GameManager gameManager;
    public PlayerActions playerActions;
    public ParticleSystem ioniaTrail;
    public float originalSize;

    void Start () {
        
    }

    void Update ()
    {
        if(playerActions.isDead) ioniaTrail.startLifetime = originalSize;
    }

    public void Grow()
    {
        if(!gameManager.isInMenu)
            ioniaTrail.startLifetime += 0.003f;
    }
}
