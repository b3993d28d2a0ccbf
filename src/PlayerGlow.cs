/*
 * Fades a sprite's glow alpha every frame, while each Glow call raises it; the alpha is kept
 * within 0 to 1.
 */
using UnityEngine;

public class PlayerGlow : MonoBehaviour
{
    
    public SpriteRenderer glow;
    public Color glowFactor;
    public float glowAddFactor;
    public float glowRemoveFactor;

    public void Update ()
    {
        // The colour is applied before the fade and clamp, so the renderer shows the previous
        // frame's value.
        glow.color = glowFactor;
        glowFactor.a -= glowRemoveFactor;

        if(glowFactor.a >= 1)
        {
            glowFactor.a = 1;
        }
        else if(glowFactor.a <= 0)
        {
            glowFactor.a = 0;
        }
    }

    public void Glow()
    { 
        glowFactor.a += glowAddFactor;
    }
}
