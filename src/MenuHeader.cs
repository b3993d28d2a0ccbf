using UnityEngine;

public class MenuHeader : MonoBehaviour
{
    public GameManager gameManager;
    public Animator anim;
    public float timer;

    // Start is called before the first frame update
    void Start()
    {
        // Overwrites any Inspector-assigned Animator, so the Animator must be on this GameObject.
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // gameManager must be assigned in the Inspector; it is not null-checked.
        if (gameManager.showMenuUi)
        {
            anim.Play("MenuHeaderShow");
        }
        else if (!gameManager.showMenuUi)
        {
            anim.Play("MenuHeaderHide");
        }
    }
}
