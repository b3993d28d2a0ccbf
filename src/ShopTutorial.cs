/*
 * Same stepping as the premium shop tutorial with two boxes: while dotut is set, each tutSteps
 * value shows its box, AddPoint advances the step, and step 2 hides the overlay, sets
 * playerData.shopTutorial and saves, repeating every frame because the step is clamped at 2.
 */
using UnityEngine;

public class ShopTutorial : MonoBehaviour
{
  public PlayerData playerData;
  public GameObject[] Boxes;
  public GameObject Bg;
  public float timer1;
  public float timer2;
  public bool dotut;
  public int tutSteps;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

      if(dotut == true){

        if(tutSteps == 0){
          Bg.SetActive(true);
          Boxes[0].SetActive(true);
        }else if(tutSteps == 1){
          Boxes[0].SetActive(false);
          Boxes[1].SetActive(true);
        }else if (tutSteps == 2){
          Bg.SetActive(false);
          Boxes[1].SetActive(false);
          playerData.shopTutorial = true;
          playerData.Save();
        }

        if(tutSteps >= 2){
          tutSteps = 2;
        }
      }
    }

    public void AddPoint(){
      tutSteps ++;
    }
}
