using UnityEngine;

public class BackgroundScript : MonoBehaviour
{
    public Animator anim;

    public bool levelUpAnimation;

    void Update()
    {
        // One-shot request from LevelUp, cleared so the clip plays once.
        if (levelUpAnimation)
        {
            levelUpAnimation = false;
            anim.Play("BackgroundLevelUp");
        }
    }
}
