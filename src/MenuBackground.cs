/*
 * Each frame plays the menu background's show animation while showMenuUi is true and its hide
 * animation otherwise.
 */
using UnityEngine;

public class MenuBackground : MonoBehaviour
{
    public GameManager gameManager;

    public Animator anim;

    void Start()
    {

    }

    void Update()
    {
        if (gameManager.showMenuUi)
        {
            anim.Play("MenuBGShow");
        }
        else if (!gameManager.showMenuUi)
        {
            anim.Play("MenuBGHide");
        }
    }       
}
