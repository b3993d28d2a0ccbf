using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Shows or hides the shop panel from gameManager.showShopUi on every frame.
/// </summary>
public class ShopUi : MonoBehaviour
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

        if(gameManager.showShopUi){
            anim.Play("ShopShow");
        }else if(!gameManager.showShopUi){
            anim.Play("ShopHide");
        }

    }
}
