/*
 * Each frame plays the info panel's show or hide animation, following gameManager.showInfoUi.
 */
using UnityEngine;

public class InfoUi : MonoBehaviour
{
    public GameManager gameManager;

    public Animator anim;    

    void Start()
    {
                
    }

    void Update()
    {
        if (gameManager.showInfoUi)
        {
            anim.Play("InfoShow");
        } else if (!gameManager.showInfoUi)
        {
            anim.Play("InfoHide");
        }
    }

}
