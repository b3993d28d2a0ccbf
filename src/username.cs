/*
 * Plays the username show animation every frame while gameManager.showMenuUi is set, and the hide
 * animation otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class username : MonoBehaviour
{
    public string uiUsername;
    public GameManager gameManager;
    public PlayerData playerData;
    public Text usernameSave; 
    public Text usernameInputField;
    public bool startHiding;
    public Animator animator;
    public GameObject usernameInput;
    public float timer;

    
    private void Awake()
    {
        
    }

    

    void Start(){     

        

    }
    // Update is called once per frame
    void Update()
    {
        if(gameManager.showMenuUi){
      animator.Play("usernameShow");
    }else if(!gameManager.showMenuUi){
      animator.Play("usernameHide");
    }

    }
}
