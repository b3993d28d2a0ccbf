using UnityEngine;

/// <summary>
/// Referenced by PlayerActions and PlayerMovement; neither reads a member of it.
/// </summary>
public class LevelSpawner : MonoBehaviour
{
}
