using UnityEngine;

/// <summary>
/// Orbits the player and shows one shield piece per life above the first.
/// </summary>
public class Shield : MonoBehaviour
{
  public PlayerActions playerActions;
  public GameObject Player;
  public float rotateSpeed;

  public GameObject[] gfx;

  // Start is called before the first frame update
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {
    // Lives outside 1 to 3 leave the pieces as they were.
    if(playerActions.playerLives == 1){
      gfx[0].SetActive(false);
      gfx[1].SetActive(false);
    }
    if(playerActions.playerLives == 2){
      gfx[0].SetActive(true);
      gfx[1].SetActive(false);
    }

    if(playerActions.playerLives == 3){
      gfx[0].SetActive(true);
      gfx[1].SetActive(true);
    }
    // Orbits around the player's current position about the world Y axis; rotateSpeed is in
    // degrees per second.
    transform.RotateAround(Player.transform.position, Vector3.up, rotateSpeed * Time.deltaTime);
  }

}
