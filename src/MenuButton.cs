/*
 * Animates the menu button on or off, following showMenuUi. Its three gfx objects are shown only
 * while the game is in the menu.
 */
using UnityEngine;

public class MenuButton : MonoBehaviour
{
    public GameManager gameManager;

    public Animator anim;
    /// <summary>
    /// Needs at least three entries; only the first three are toggled.
    /// </summary>
    public GameObject[] gfx;

    void Start()
    {
                
    }    

    // Update is called once per frame
    void Update()
    {
        if (gameManager.showMenuUi)
        {
            anim.Play("MenuButtonOn");
        }
        else if (!gameManager.showMenuUi)
        {
            anim.Play("MenuButtonOff");
        }

        if (!gameManager.isInMenu)
        {
            gfx[0].SetActive(false);
            gfx[1].SetActive(false);
            gfx[2].SetActive(false);
        }
        else if (gameManager.isInMenu)
        {
            gfx[0].SetActive(true);
            gfx[1].SetActive(true);
            gfx[2].SetActive(true);
        }
    }
}
