using UnityEngine;

/// <summary>
/// Toggles select versus buy/preview buttons from one owned-flag in levelSkin.
/// </summary>
public class skinMono : MonoBehaviour
{
  public PlayerData playerData;
  public GameObject select;
  public GameObject buy;
  public GameObject preview;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
      // Uses a fixed index 9, so levelSkin needs at least 10 entries.
      if(playerData.levelSkin[9]){
        select.SetActive(true);
        buy.SetActive(false);
        preview.SetActive(false);
      }else if(!playerData.levelSkin[9]){
        select.SetActive(false);
        buy.SetActive(true);
        preview.SetActive(true);
      }
    }
}
