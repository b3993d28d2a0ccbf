/*
 * Each frame puts this object at the player's height plus offset; x and z come only from offset.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour
{
    public Transform player;
    public Vector3 offset;

    void Start()
    {
               
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(0, player.transform.position.y, 0) + offset;                        
    }    
}
