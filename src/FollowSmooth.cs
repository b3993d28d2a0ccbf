using UnityEngine;

public class FollowSmooth : MonoBehaviour
{
    public Vector3 newPos;

    public Transform player;
    public Vector3 offset;

    public float followSpeed;

    void Start()
    {
        // newPos.z keeps the starting depth, so offset.z settles instead of adding up each frame.
        newPos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // Moves opposite the player at a seventh of its x. For example, player x 8 gives a target
        // x of about -1.14.
        newPos = new Vector3(-player.transform.position.x / 7, player.position.y, newPos.z);
        // offset is added after the Lerp, on every frame, so the position settles offset / followSpeed
        // past the target.
        transform.position = Vector3.Lerp(transform.position, newPos, followSpeed) + offset;
    }
}
