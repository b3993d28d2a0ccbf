/*
 * Component whose Start and Update are empty, so it does nothing.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

public class PlayerCollisionAudio : MonoBehaviour
{
    
    void Start ()
    {
        
    }

    void Update ()
    {
  
    }
}
