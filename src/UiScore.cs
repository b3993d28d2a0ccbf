using UnityEngine;
using UnityEngine.SocialPlatforms.Impl;
using UnityEngine.UI;

/// <summary>
/// Shows or hides the score panel from gameManager.showScore.
/// </summary>
public class UiScore : MonoBehaviour
{


    public GameManager gameManager;
    public Animator anim;

    // Start is called before the first frame update
    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {
        // Play is called every frame in either state, so the clips must hold their last pose.
        if(gameManager.showScore){
            anim.Play("ScoreShow");
        }else if(!gameManager.showScore){
            anim.Play("ScoreHide");
        }

    }
}
