using UnityEngine;

public class FollowSmooth : MonoBehaviour
{
    public Vector3 newPos;

    public Transform player;
    public Vector3 offset;

    public float followSpeed;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Moves opposite the player at a seventh of its x. For example, player x 8 gives a target
        // x of about -1.14.
        newPos = new Vector3(-player.transform.position.x / 7, player.position.y, transform.position.z);
        // offset is added after the Lerp, on every frame.
        transform.position = Vector3.Lerp(transform.position, newPos, followSpeed) + offset;
    }
}
