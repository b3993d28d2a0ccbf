using UnityEngine;

public class usernameHolder : MonoBehaviour
{
  public username username;
  public Animator animator;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Called externally to play the holder hide clip once.
    /// </summary>
    public void usernameHolderHide(){
    animator.Play("usernameHolderHide");
  }
}
