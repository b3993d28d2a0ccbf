using UnityEngine;

/// <summary>
/// Holds the slow-down icon visible for one second of scaled time after doAnimation is set.
/// </summary>
public class SlowDownIcon : MonoBehaviour
{
  public Animator anim;
  public float timer = 0;
  public bool doAnimation = false;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
      
      if(doAnimation == true){
        anim.Play("SlowDownShow");
        // Counts scaled time, so under slow motion the icon stays up longer in real time.
        timer -= Time.deltaTime;

        if(timer <= 0){
          doAnimation = false;
        }
      }else if(doAnimation == false){
        // Re-armed every idle frame so the next trigger always starts from a full second.
        timer = 1;
        anim.Play("SlowDownRestore");
      }

    }
}
