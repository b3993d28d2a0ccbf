/*
 * Chooses the title animation each frame: hidden outside the menu, the shop pose while either shop
 * is open, and shown otherwise.
 */
using UnityEngine;

public class MenuName : MonoBehaviour
{
    public GameManager gameManager;

    public Animator anim;

    void Start()
    {

    }

    void Update()
    {
        if (gameManager.isInMenu)
        {
            if (gameManager.showShopUi)
            {
                anim.Play("NameShop");
            }
            else if (gameManager.showPremiumShopUi)
            {
                anim.Play("NameShop");
            }
            else if (!gameManager.showShopUi)
            {
                anim.Play("NameShow");
            }
        }
        else if (!gameManager.isInMenu)
        {
            anim.Play("NameHide");
        }
    }
}
