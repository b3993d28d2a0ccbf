using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Plays the show or hide clip every frame from the game manager flag.
/// </summary>
public class PremiumShopUi : MonoBehaviour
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

        if(gameManager.showPremiumShopUi){
            // Play is called on every frame; this relies on the clip holding its end state and not
            // being visibly restarted.
            anim.Play("PremiumShopShow");
        }else if(!gameManager.showPremiumShopUi){
            anim.Play("PremiumShopHide");
        }

    }
}
