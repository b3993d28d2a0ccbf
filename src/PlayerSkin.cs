/*
 * Drives the skin selection screen: each frame it copies the saved skin index, swaps each premium
 * skin's buttons once that skin is owned, and sets all twenty skin labels and trail objects. Skin
 * numbers 0 to 19 index both skinText and the matching trail object; skins 1 to 14 are gated by
 * player level and 15 to 19 by ownership flags. Button handlers write two values: playerSkinTemp,
 * a preview index that changes on every press, and playerData.playerSkin, the saved choice that
 * changes only when the skin is unlocked. While gameManager.isinShop is set, the labels and trails
 * follow the preview; otherwise they follow the saved choice, so leaving the shop falls back to
 * the last unlocked selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSkin : MonoBehaviour
{
    
    public GameManager gameManager;
    public PlayerData playerData;
    public ParticleSystem trail;
    public GameObject defaultTrail;
    public GameObject level10Trail;
    public GameObject level15Trail;
    public GameObject level20Trail;
    public GameObject level25Trail;
    public GameObject level30Trail;
    public GameObject level35Trail;
    public GameObject level40Trail;
    public GameObject level45Trail;
    public GameObject level50Trail;
    public GameObject level60Trail;
    public GameObject level70Trail;
    public GameObject level80Trail;
    public GameObject level90Trail;
    public GameObject level100Trail;
    public GameObject optisiaTrail;
    public GameObject yufirTrail;
    public GameObject mazariTrail;
    public GameObject jvarTrail;
    public GameObject ioniaTrail;
    /// <summary>
    /// Labels indexed by skin number 0 to 19; SaveSkinIfUnlocked writes every entry on each call,
    /// so the array needs at least twenty elements.
    /// </summary>
    public Text[] skinText;
    /// <summary>
    /// The optisia, yufir, mazari and jvar arrays are indexed 0 to 2: once the skin is owned,
    /// Update hides entries 0 and 1 and shows entry 2, and this class never switches them back.
    /// </summary>
    public GameObject[] optisiaButtons;
    public GameObject[] yufirButtons;
    public GameObject[] mazariButtons;
    public GameObject[] jvarButtons;
    /// <summary>
    /// Only entry 0 is used here, and Update shows it every frame whether or not the skin is owned;
    /// SelectIonia does the ownership check.
    /// </summary>
    public GameObject[] ioniaButtons;
    /// <summary>
    /// Copy of the saved skin index, refreshed at Start and again every frame in Update.
    /// </summary>
    public int playerSkin;
    /// <summary>
    /// Preview index used while in the shop; every select handler sets it, even for a locked skin,
    /// and Start seeds it from the saved skin.
    /// </summary>
    public int playerSkinTemp;



    // Start is called before the first frame update
    public void Start()
    {
      // Both indices start from the saved skin, so the shop preview opens on the current
      // selection.
      playerSkin = playerData.playerSkin;
      playerSkinTemp = playerData.playerSkin;
    }

    // Update is called once per frame
    public void Update()
    {
      // Refreshed before the labels are set, so a handler that changed playerData.playerSkin shows
      // up on the next frame.
      playerSkin = playerData.playerSkin;
      SaveSkinIfUnlocked();
      // Once a skin is owned, entries 0 and 1 are hidden and entry 2 is shown; if the flag is
      // later cleared, nothing here restores them.
      if(playerData.optisia){
        optisiaButtons[0].SetActive(false);
        optisiaButtons[1].SetActive(false);
        optisiaButtons[2].SetActive(true);
      }
      if(playerData.yufir){
        yufirButtons[0].SetActive(false);
        yufirButtons[1].SetActive(false);
        yufirButtons[2].SetActive(true);
      }
      if(playerData.mazari){
        mazariButtons[0].SetActive(false);
        mazariButtons[1].SetActive(false);
        mazariButtons[2].SetActive(true);
      }
      if(playerData.jvar){
        jvarButtons[0].SetActive(false);
        jvarButtons[1].SetActive(false);
        jvarButtons[2].SetActive(true);
      }
      ioniaButtons[0].SetActive(true);

    }

    /// <summary>
    /// Writes no save data: it picks the index to display (the saved playerData.playerSkin outside
    /// the shop, playerSkinTemp inside) and, for each skin number, turns its trail on and writes
    /// "SELECTED" when it matches, or turns the trail off and writes "SELECT" or a lock message
    /// when it does not. For an index from 0 to 19 exactly one trail ends up active; for any other
    /// value all trails are off.
    /// </summary>
    public void SaveSkinIfUnlocked(){
      // Outside the shop the saved selection drives the display, so a locked skin that was only
      // previewed in the shop never appears here.
      if(!gameManager.isinShop){
        // Skin 0 has no requirement, so its label is only ever "SELECTED" or "SELECT".
        if(playerData.playerSkin == 0){
          skinText[0].text = "SELECTED";
          defaultTrail.SetActive(true);
        }else if(playerData.playerSkin !=0){
          skinText[0].text = "SELECT";
          defaultTrail.SetActive(false);
        }
        if(playerData.playerSkin == 1){
          skinText[1].text = "SELECTED";
          level10Trail.SetActive(true);
        }else if(playerData.playerSkin !=1){
          level10Trail.SetActive(false);

          // Level-gated label: Level 9 shows "LEVEL 10 REQUIRED" and Level 10 shows "SELECT". Each
          // gated skin below repeats this pattern with its own threshold.
          if(playerData.Level >= 10){
            skinText[1].text = "SELECT";
          }else if(playerData.Level <= 9){
              skinText[1].text = "LEVEL 10 REQUIRED";
          }
        }
        if(playerData.playerSkin == 2){
          skinText[2].text = "SELECTED";
          level15Trail.SetActive(true);
        }else if(playerData.playerSkin !=2){
          level15Trail.SetActive(false);

          if(playerData.Level >= 15){
            skinText[2].text = "SELECT";
          }else if(playerData.Level <= 14){
            skinText[2].text = "LEVEL 15 REQUIRED";
          }
        }
        if(playerData.playerSkin == 3){
          skinText[3].text = "SELECTED";
          level20Trail.SetActive(true);
        }else if(playerData.playerSkin !=3){
          level20Trail.SetActive(false);

          if(playerData.Level >= 20){
            skinText[3].text = "SELECT";
          }else if(playerData.Level <= 19){
              skinText[3].text = "LEVEL 20 REQUIRED";
          }
        }

        if(playerData.playerSkin == 4){
          skinText[4].text = "SELECTED";
          level25Trail.SetActive(true);
        }else if(playerData.playerSkin !=4){
          level25Trail.SetActive(false);

          if(playerData.Level >= 25){
            skinText[4].text = "SELECT";
          }else if(playerData.Level <= 24){
              skinText[4].text = "LEVEL 25 REQUIRED";
          }
        }

        if(playerData.playerSkin == 5){
          skinText[5].text = "SELECTED";
          level30Trail.SetActive(true);
        }else if(playerData.playerSkin !=5){
          level30Trail.SetActive(false);

          if(playerData.Level >= 30){
            skinText[5].text = "SELECT";
          }else if(playerData.Level <= 29){
              skinText[5].text = "LEVEL 30 REQUIRED";
          }
        }

        if(playerData.playerSkin == 6){
          skinText[6].text = "SELECTED";
          level35Trail.SetActive(true);
        }else if(playerData.playerSkin !=6){
          level35Trail.SetActive(false);

          if(playerData.Level >= 35){
            skinText[6].text = "SELECT";
          }else if(playerData.Level <= 34){
              skinText[6].text = "LEVEL 35 REQUIRED";
          }
        }

        if(playerData.playerSkin == 7){
          skinText[7].text = "SELECTED";
          level40Trail.SetActive(true);
        }else if(playerData.playerSkin !=7){
          level40Trail.SetActive(false);

          if(playerData.Level >= 40){
            skinText[7].text = "SELECT";
          }else if(playerData.Level <= 39){
              skinText[7].text = "LEVEL 40 REQUIRED";
          }
        }

        if(playerData.playerSkin == 8){
          skinText[8].text = "SELECTED";
          level45Trail.SetActive(true);
        }else if(playerData.playerSkin !=8){
          level45Trail.SetActive(false);

          // Below level 45 this label reads "PRESTIGE 1 REQUIRED".
          if(playerData.Level >= 45){
            skinText[8].text = "SELECT";
          }else if(playerData.Level <= 45){
              skinText[8].text = "PRESTIGE 1 REQUIRED";
          }
        }

        if(playerData.playerSkin == 9){
          skinText[9].text = "SELECTED";
          level50Trail.SetActive(true);
        }else if(playerData.playerSkin !=9){
          level50Trail.SetActive(false);

          // Below level 50 this label reads "PRESTIGE 2 REQUIRED".
          if(playerData.Level >= 50){
            skinText[9].text = "SELECT";
          }else if(playerData.Level <= 50){
              skinText[9].text = "PRESTIGE 2 REQUIRED";
          }
        }

        if(playerData.playerSkin == 10){
          skinText[10].text = "SELECTED";
          level60Trail.SetActive(true);
        }else if(playerData.playerSkin !=10){
          level60Trail.SetActive(false);

          if(playerData.Level >= 60){
            skinText[10].text = "SELECT";
          }else if(playerData.Level <= 59){
              skinText[10].text = "LEVEL 60 REQUIRED";
          }
        }

        if(playerData.playerSkin == 11){
          skinText[11].text = "SELECTED";
          level70Trail.SetActive(true);
        }else if(playerData.playerSkin !=11){
          level70Trail.SetActive(false);

          if(playerData.Level >= 70){
            skinText[11].text = "SELECT";
          }else if(playerData.Level <= 69){
              skinText[11].text = "LEVEL 70 REQUIRED";
          }
        }

        if(playerData.playerSkin == 12){
          skinText[12].text = "SELECTED";
          level80Trail.SetActive(true);
        }else if(playerData.playerSkin !=12){
          level80Trail.SetActive(false);

          if(playerData.Level >= 80){
            skinText[12].text = "SELECT";
          }else if(playerData.Level <= 79){
              skinText[12].text = "LEVEL 80 REQUIRED";
          }
        }

        if(playerData.playerSkin == 13){
          skinText[13].text = "SELECTED";
          level90Trail.SetActive(true);
        }else if(playerData.playerSkin !=13){
          level90Trail.SetActive(false);

          if(playerData.Level >= 90){
            skinText[13].text = "SELECT";
          }else if(playerData.Level <= 89){
              skinText[13].text = "LEVEL 90 REQUIRED";
          }
        }

        if(playerData.playerSkin == 14){
          skinText[14].text = "SELECTED";
          level100Trail.SetActive(true);
        }else if(playerData.playerSkin !=14){
          level100Trail.SetActive(false);

          if(playerData.Level >= 100){
            skinText[14].text = "SELECT";
          }else if(playerData.Level <= 99){
              skinText[14].text = "LEVEL 100 REQUIRED";
          }
        }

        // When not selected, skins 15 to 18 show "SELECT" whatever their ownership; the buttons
        // swapped in Update carry the ownership state.
        if(playerData.playerSkin == 15){
          skinText[15].text = "SELECTED";
          optisiaTrail.SetActive(true);
        }else if(playerData.playerSkin !=15){
          optisiaTrail.SetActive(false);
          skinText[15].text = "SELECT";

        }

        if(playerData.playerSkin == 16){
          skinText[16].text = "SELECTED";
          yufirTrail.SetActive(true);
        }else if(playerData.playerSkin !=16){
          yufirTrail.SetActive(false);
          skinText[16].text = "SELECT";

        }

        if(playerData.playerSkin == 17){
          skinText[17].text = "SELECTED";
          mazariTrail.SetActive(true);
        }else if(playerData.playerSkin !=17){
          mazariTrail.SetActive(false);
          skinText[17].text = "SELECT";

        }

        if(playerData.playerSkin == 18){
          skinText[18].text = "SELECTED";
          jvarTrail.SetActive(true);
        }else if(playerData.playerSkin !=18){
          jvarTrail.SetActive(false);
          skinText[18].text = "SELECT";

        }

        // Ionia is the only premium skin whose label checks ownership: "SELECT" when
        // playerData.ionia is set and "NOT AVAILABLE" otherwise, with its trail off in both cases.
        if(playerData.playerSkin == 19){
          skinText[19].text = "SELECTED";
          ioniaTrail.SetActive(true);
        }else if(playerData.playerSkin !=19){
          if(playerData.ionia){
            ioniaTrail.SetActive(false);
            skinText[19].text = "SELECT";
          }else if(!playerData.ionia){
            ioniaTrail.SetActive(false);
            skinText[19].text = "NOT AVAILABLE";
          }

        }
      }

      // Shop branch: the same per-skin rules keyed on playerSkinTemp. For example, at Level 12,
      // pressing Level20Skin sets the preview to 3, so skinText[3] reads "SELECTED" and
      // level20Trail lights up, while the saved index stays unchanged.
      if(gameManager.isinShop){
        if(playerSkinTemp == 0){
          skinText[0].text = "SELECTED";
          defaultTrail.SetActive(true);
        }else if(playerSkinTemp !=0){
          skinText[0].text = "SELECT";
          defaultTrail.SetActive(false);
        }
        if(playerSkinTemp == 1){
          skinText[1].text = "SELECTED";
          level10Trail.SetActive(true);
        }else if(playerSkinTemp !=1){
          level10Trail.SetActive(false);

          if(playerData.Level >= 10){
            skinText[1].text = "SELECT";
          }else if(playerData.Level <= 9){
              skinText[1].text = "LEVEL 10 REQUIRED";
          }
        }
        if(playerSkinTemp == 2){
          skinText[2].text = "SELECTED";
          level15Trail.SetActive(true);
        }else if(playerSkinTemp !=2){
          level15Trail.SetActive(false);

          if(playerData.Level >= 15){
            skinText[2].text = "SELECT";
          }else if(playerData.Level <= 14){
            skinText[2].text = "LEVEL 15 REQUIRED";
          }
        }
        if(playerSkinTemp == 3){
          skinText[3].text = "SELECTED";
          level20Trail.SetActive(true);
        }else if(playerSkinTemp !=3){
          level20Trail.SetActive(false);

          if(playerData.Level >= 20){
            skinText[3].text = "SELECT";
          }else if(playerData.Level <= 19){
              skinText[3].text = "LEVEL 20 REQUIRED";
          }
        }

        if(playerSkinTemp == 4){
          skinText[4].text = "SELECTED";
          level25Trail.SetActive(true);
        }else if(playerSkinTemp !=4){
          level25Trail.SetActive(false);

          if(playerData.Level >= 25){
            skinText[4].text = "SELECT";
          }else if(playerData.Level <= 24){
              skinText[4].text = "LEVEL 25 REQUIRED";
          }
        }

        if(playerSkinTemp == 5){
          skinText[5].text = "SELECTED";
          level30Trail.SetActive(true);
        }else if(playerSkinTemp !=5){
          level30Trail.SetActive(false);

          if(playerData.Level >= 30){
            skinText[5].text = "SELECT";
          }else if(playerData.Level <= 29){
              skinText[5].text = "LEVEL 30 REQUIRED";
          }
        }

        if(playerSkinTemp == 6){
          skinText[6].text = "SELECTED";
          level35Trail.SetActive(true);
        }else if(playerSkinTemp !=6){
          level35Trail.SetActive(false);

          if(playerData.Level >= 35){
            skinText[6].text = "SELECT";
          }else if(playerData.Level <= 34){
              skinText[6].text = "LEVEL 35 REQUIRED";
          }
        }

        if(playerSkinTemp == 7){
          skinText[7].text = "SELECTED";
          level40Trail.SetActive(true);
        }else if(playerSkinTemp !=7){
          level40Trail.SetActive(false);

          if(playerData.Level >= 40){
            skinText[7].text = "SELECT";
          }else if(playerData.Level <= 39){
              skinText[7].text = "LEVEL 40 REQUIRED";
          }
        }

        if(playerSkinTemp == 8){
          skinText[8].text = "SELECTED";
          level45Trail.SetActive(true);
        }else if(playerSkinTemp !=8){
          level45Trail.SetActive(false);

          // In the shop, anything below level 45 shows "LEVEL 45 REQUIRED" for this skin.
          if(playerData.Level >= 45){
            skinText[8].text = "SELECT";
          }else if(playerData.Level <= 45){
              skinText[8].text = "LEVEL 45 REQUIRED";
          }
        }

        if(playerSkinTemp == 9){
          skinText[9].text = "SELECTED";
          level50Trail.SetActive(true);
        }else if(playerSkinTemp !=9){
          level50Trail.SetActive(false);

          // Level 49 or below shows "LEVEL 50 REQUIRED".
          if(playerData.Level >= 50){
            skinText[9].text = "SELECT";
          }else if(playerData.Level <= 49){
              skinText[9].text = "LEVEL 50 REQUIRED";
          }
        }

        if(playerSkinTemp == 10){
          skinText[10].text = "SELECTED";
          level60Trail.SetActive(true);
        }else if(playerSkinTemp !=10){
          level60Trail.SetActive(false);

          if(playerData.Level >= 60){
            skinText[10].text = "SELECT";
          }else if(playerData.Level <= 59){
              skinText[10].text = "LEVEL 60 REQUIRED";
          }
        }

        if(playerSkinTemp == 11){
          skinText[11].text = "SELECTED";
          level70Trail.SetActive(true);
        }else if(playerSkinTemp !=11){
          level70Trail.SetActive(false);

          if(playerData.Level >= 70){
            skinText[11].text = "SELECT";
          }else if(playerData.Level <= 69){
              skinText[11].text = "LEVEL 70 REQUIRED";
          }
        }

        if(playerSkinTemp == 12){
          skinText[12].text = "SELECTED";
          level80Trail.SetActive(true);
        }else if(playerSkinTemp !=12){
          level80Trail.SetActive(false);

          if(playerData.Level >= 80){
            skinText[12].text = "SELECT";
          }else if(playerData.Level <= 79){
              skinText[12].text = "LEVEL 80 REQUIRED";
          }
        }

        if(playerSkinTemp == 13){
          skinText[13].text = "SELECTED";
          level90Trail.SetActive(true);
        }else if(playerSkinTemp !=13){
          level90Trail.SetActive(false);

          if(playerData.Level >= 90){
            skinText[13].text = "SELECT";
          }else if(playerData.Level <= 89){
              skinText[13].text = "LEVEL 90 REQUIRED";
          }
        }

        if(playerSkinTemp == 14){
          skinText[14].text = "SELECTED";
          level100Trail.SetActive(true);
        }else if(playerSkinTemp !=14){
          level100Trail.SetActive(false);

          if(playerData.Level >= 100){
            skinText[14].text = "SELECT";
          }else if(playerData.Level <= 99){
              skinText[14].text = "LEVEL 100 REQUIRED";
          }
        }

        if(playerSkinTemp == 15){
          skinText[15].text = "SELECTED";
          optisiaTrail.SetActive(true);
        }else if(playerSkinTemp !=15){
          optisiaTrail.SetActive(false);
          skinText[15].text = "SELECT";

        }

        if(playerSkinTemp == 16){
          skinText[16].text = "SELECTED";
          yufirTrail.SetActive(true);
        }else if(playerSkinTemp !=16){
          yufirTrail.SetActive(false);
          skinText[16].text = "SELECT";

        }

        if(playerSkinTemp == 17){
          skinText[17].text = "SELECTED";
          mazariTrail.SetActive(true);
        }else if(playerSkinTemp !=17){
          mazariTrail.SetActive(false);
          skinText[17].text = "SELECT";

        }

        if(playerSkinTemp == 18){
          skinText[18].text = "SELECTED";
          jvarTrail.SetActive(true);
        }else if(playerSkinTemp !=18){
          jvarTrail.SetActive(false);
          skinText[18].text = "SELECT";

        }

        if(playerSkinTemp == 19){
          skinText[19].text = "SELECTED";
          ioniaTrail.SetActive(true);
        }else if(playerSkinTemp !=19){
          if(playerData.ionia){
            ioniaTrail.SetActive(false);
            skinText[19].text = "SELECT";
          }else if(!playerData.ionia){
            ioniaTrail.SetActive(false);
            skinText[19].text = "NOT AVAILABLE";
          }

        }
      }

    }


    /// <summary>
    /// Skin 0 needs no unlock, so both the preview and the saved index reset to 0 and are saved at
    /// once.
    /// </summary>
    public void DefaultSkin(){
      playerData.playerSkin = 0;
      playerSkinTemp = 0;
      playerData.Save();
    }

    /// <summary>
    /// playerSkinTemp is set first and unconditionally, so the shop preview follows the press even
    /// when the skin is locked; the saved index changes only at level 10 or above. Save runs either
    /// way, so a locked press still writes the unchanged data.
    /// </summary>
    public void Level10Skin(){
      playerSkinTemp = 1;
      if(playerData.Level >= 10){
        playerData.playerSkin = 1;
      }
      playerData.Save();
    }

    /// <summary>
    /// Same as Level10Skin with a level 15 threshold; Save runs whether or not the skin is
    /// unlocked.
    /// </summary>
    public void Level15Skin(){
      playerSkinTemp = 2;
      if(playerData.Level >= 15){
        playerData.playerSkin = 2;
      }
      playerData.Save();
    }
    /// <summary>
    /// Same pattern with a level 20 threshold; Save again runs unconditionally.
    /// </summary>
    public void Level20Skin(){
      playerSkinTemp = 3;
      if(playerData.Level >= 20){
        playerData.playerSkin = 3;
      }
      playerData.Save();
    }
    /// <summary>
    /// From here on, Save is called only inside the level check. At Level 24 a press moves the
    /// preview to 4, leaves the saved index alone and writes nothing.
    /// </summary>
    public void Level25Skin(){
      playerSkinTemp = 4;
      if(playerData.Level >= 25){
        playerData.playerSkin = 4;
        playerData.Save();
      }
    }
    public void Level30Skin(){
      playerSkinTemp = 5;
      if(playerData.Level >= 30){
        playerData.playerSkin = 5;
        playerData.Save();
      }
    }

    public void Level35Skin(){
      playerSkinTemp = 6;
      if(playerData.Level >= 35){
        playerData.playerSkin = 6;
        playerData.Save();
      }
    }

    public void Level40Skin(){
      playerSkinTemp = 7;
      if(playerData.Level >= 40){
        playerData.playerSkin = 7;
        playerData.Save();
      }
    }
    public void Level45Skin(){
      playerSkinTemp = 8;
      if(playerData.Level >= 45){
        playerData.playerSkin = 8;
        playerData.Save();
      }
    }
    public void Level50Skin(){
      playerSkinTemp = 9;
      if(playerData.Level >= 50){
        playerData.playerSkin = 9;
        playerData.Save();
      }
    }
    public void Level60Skin(){
      playerSkinTemp = 10;
      if(playerData.Level >= 60){
        playerData.playerSkin = 10;
        playerData.Save();
      }
    }
    public void Level70Skin(){
      playerSkinTemp = 11;
      if(playerData.Level >= 70){
        playerData.playerSkin = 11;
        playerData.Save();
      }
    }
    public void Level80Skin(){
      playerSkinTemp = 12;
      if(playerData.Level >= 80){
        playerData.playerSkin = 12;
        playerData.Save();
      }
    }
    public void Level90Skin(){
      playerSkinTemp = 13;
      if(playerData.Level >= 90){
        playerData.playerSkin = 13;
        playerData.Save();
      }
    }
    public void Level100Skin(){
      playerSkinTemp = 14;
      if(playerData.Level >= 100){
        playerData.playerSkin = 14;
        playerData.Save();
      }
    }
    /// <summary>
    /// Purchase: with at least 10 PremiumC it subtracts 10, sets the owned flag and saves, so 12
    /// becomes 2, while 9 leaves everything unchanged. Buying does not select the skin;
    /// SelectOptisia does that.
    /// </summary>
    public void BuyOptisia(){
      if(playerData.PremiumC >= 10){
        playerData.PremiumC -= 10;
        playerData.optisia = true;
        playerData.Save();
      }
    }
    /// <summary>
    /// The preview always moves to 15; the saved index and Save follow only if optisia is owned.
    /// </summary>
    public void SelectOptisia(){
      playerSkinTemp = 15;
      if(playerData.optisia){
        playerData.playerSkin = 15;
        playerData.Save();
      }
    }
    /// <summary>
    /// Same price and steps as BuyOptisia, setting the yufir flag instead.
    /// </summary>
    public void BuyYufir(){
      if(playerData.PremiumC >= 10){
        playerData.PremiumC -= 10;
        playerData.yufir = true;
        playerData.Save();
      }
    }
    public void SelectYufir(){
      playerSkinTemp = 16;
      if(playerData.yufir){
        playerData.playerSkin = 16;
        playerData.Save();
      }
    }
    /// <summary>
    /// Costs 15 PremiumC: a balance of 20 leaves 5, and 14 buys nothing.
    /// </summary>
    public void BuyMazari(){
      if(playerData.PremiumC >= 15){
        playerData.PremiumC -= 15;
        playerData.mazari = true;
        playerData.Save();
      }
    }
    public void SelectMazari(){
      playerSkinTemp = 17;
      if(playerData.mazari){
        playerData.playerSkin = 17;
        playerData.Save();
      }
    }
    /// <summary>
    /// Same price and steps as BuyMazari, setting the jvar flag instead.
    /// </summary>
    public void BuyJvar(){
      if(playerData.PremiumC >= 15){
        playerData.PremiumC -= 15;
        playerData.jvar = true;
        playerData.Save();
      }
    }
    public void SelectJvar(){
      playerSkinTemp = 18;
      if(playerData.jvar){
        playerData.playerSkin = 18;
        playerData.Save();
      }
    }
    /// <summary>
    /// The check and the subtraction both use 0, so the flag is set and saved whenever PremiumC is
    /// not negative, and the balance stays as it was.
    /// </summary>
    public void BuyIonia(){
      if(playerData.PremiumC >= 0){
        playerData.PremiumC -= 0;
        playerData.ionia = true;
        playerData.Save();
      }
    }
    /// <summary>
    /// Same pattern as the other select handlers; the Ionia label in SaveSkinIfUnlocked reads the
    /// same flag.
    /// </summary>
    public void SelectIonia(){
      playerSkinTemp = 19;
      if(playerData.ionia){
        playerData.playerSkin = 19;
        playerData.Save();
      }
    }
}
