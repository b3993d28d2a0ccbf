/*
 * Steps through a four-box tutorial overlay: while dotut is set, Update shows the box for the
 * current tutSteps value and hides the earlier ones, and AddPoint advances the step. At step 4 it
 * hides the background and every box, sets playerData.premiumShopTutorial and saves.
 */
using UnityEngine;

public class PremiumShopTutorial : MonoBehaviour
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
          Boxes[0].SetActive(false);
          Boxes[1].SetActive(false);
          Boxes[2].SetActive(true);
        }else if(tutSteps == 3){
          Boxes[0].SetActive(false);
          Boxes[1].SetActive(false);
          Boxes[2].SetActive(false);
          Boxes[3].SetActive(true);
        }else if(tutSteps == 4){
          Bg.SetActive(false);
          Boxes[0].SetActive(false);
          Boxes[1].SetActive(false);
          Boxes[2].SetActive(false);
          Boxes[3].SetActive(false);
          playerData.premiumShopTutorial = true;
          playerData.Save();
        }

        // Clamping pulls extra AddPoint calls back to step 4, so the finishing branch repeats its
        // hide-and-save every frame while dotut stays set.
        if(tutSteps >= 4){
          tutSteps = 4;
        }
      }
    }

    public void AddPoint(){
      tutSteps ++;
    }
}
