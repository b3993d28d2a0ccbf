/*
 * Keeps player progress and settings as one JSON object in PlayerSave.json under
 * Application.persistentDataPath, using SimpleJSON. It also rewrites the score, level and premium
 * text fields every frame. Save copies the live level from playerActions, writes each field under
 * a fixed key and replaces the file. Load reads the same keys back and pushes level, highscore and
 * tap count into playerActions. Load does nothing when the file is missing, so the inspector
 * values stay in place.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

public class PlayerData : MonoBehaviour
{
    public GameManager gameManager;
    public GraphicsManager gfx;
    public PlayerMovement playerMovement;
    public PlayerActions playerActions;
    public username username;

    public bool muteAudio;
    public Text inGameScore;
    public Text inGameLevel;
    public Text inMenuLevel;
    public Text inMenuPremiumC;

    public string userUsername;

    public bool removeAds;

    /// <summary>
    /// 1 to 3 select low, medium or high in GraphicsManager, which turns 4 back into 1.
    /// </summary>
    public int GfxSettings;

    public int Level;
    public int PremiumC;
    public int Highscore;
    public int TapCounter;

    public bool shopTutorial;
    public bool premiumShopTutorial;

    public int playerSkin;
    public bool[] levelSkin;

    
    public bool optisia;
    public bool yufir;
    public bool mazari;
    public bool jvar;
    public bool ionia;


    public bool hasDoneTutorial;
    public bool usernameSaved;

    public bool hideInput;

    public bool newYearNote;

    void Start()
    {
                
    }
    
    void Update()
    {
        // Level changes only in Save and Load, so the level text lags playerLevel until one of
        // them runs; LevelUp saves at once.
        inGameScore.text = playerActions.playerPoints.ToString();
        inGameLevel.text = "LEVEL " + Level.ToString();
        inMenuLevel.text = Level.ToString();
        inMenuPremiumC.text = PremiumC.ToString() + "/30";

        // The cap comes after the text update, so for one frame the text can show a value such as
        // 31/30.
        if (PremiumC >= 30)
        {
            PremiumC = 30;
        }
    }

    public void Save()
    {
        // Copies the live level so the file always gets the current one.
        Level = playerActions.playerLevel;

        var jsonSettings = new JSONObject();

        jsonSettings.Add("GfxSetting", GfxSettings);

        jsonSettings.Add("NewYearNote", newYearNote);

        jsonSettings.Add("RemoveAds", removeAds);

        jsonSettings.Add("Level", Level);

        jsonSettings.Add("PremiumC", PremiumC);

        jsonSettings.Add("Highscore", Highscore);
        jsonSettings.Add("TapCounter", TapCounter);
        jsonSettings.Add("Tutorial", hasDoneTutorial);

        jsonSettings.Add("UsernameSaved", usernameSaved);
        jsonSettings.Add("Username", userUsername);

        jsonSettings.Add("HideInput", hideInput);

        jsonSettings.Add("ShopTutorial", shopTutorial);

        jsonSettings.Add("PremiumShopTutorial", premiumShopTutorial);

        jsonSettings.Add("PlayerSkin", playerSkin);

        jsonSettings.Add("OptisiaSkin", optisia);
        jsonSettings.Add("YufirSkin", yufir);
        jsonSettings.Add("MazariSkin", mazari);
        jsonSettings.Add("JvarSkin", jvar);
        jsonSettings.Add("IoniaSkin", ionia);

        jsonSettings.Add("SnowTheme", gameManager.themeSnow);

        // Needs at least 10 entries in levelSkin. Index i maps to the key beside it; the keys go up
        // in fives from 10 to 50, then to 60.
        jsonSettings.Add("Level10Skin", levelSkin[0]);
        jsonSettings.Add("Level15Skin", levelSkin[1]);
        jsonSettings.Add("Level20Skin", levelSkin[2]);
        jsonSettings.Add("Level25Skin", levelSkin[3]);
        jsonSettings.Add("Level30Skin", levelSkin[4]);
        jsonSettings.Add("Level35Skin", levelSkin[5]);
        jsonSettings.Add("Level40Skin", levelSkin[6]);
        jsonSettings.Add("Level45Skin", levelSkin[7]);
        jsonSettings.Add("Level50Skin", levelSkin[8]);
        jsonSettings.Add("Level60Skin", levelSkin[9]);                       

        // File.WriteAllText creates or fully replaces the file; an I/O failure throws out of Save.
        string path = Application.persistentDataPath + "/PlayerSave.json";
        File.WriteAllText(path, jsonSettings.ToString());
    }

    public void Load()
    {
        string path = Application.persistentDataPath + "/PlayerSave.json";
        // Without a save file, every field keeps its current value.
        if (File.Exists(path))
        {
            string jsonSettings = File.ReadAllText(path);
            // The explicit cast expects the file's top level to be a JSON object.
            JSONObject Settings = (JSONObject)JSON.Parse(jsonSettings);

            // muteAudio and newYearNote get fixed values; the NewYearNote key written by Save is
            // not read back.
            muteAudio = false;

            GfxSettings = (int)Settings["GfxSetting"];

            newYearNote = true;

            removeAds = (bool)Settings["RemoveAds"];

            Level = (int)Settings["Level"];

            PremiumC = (int)Settings["PremiumC"];

            Highscore = (int)Settings["Highscore"];
            TapCounter = (int)Settings["TapCounter"];
            hasDoneTutorial = (bool)Settings["Tutorial"];
            usernameSaved = (bool)Settings["UsernameSaved"];
            userUsername = (string)Settings["Username"];

            hideInput = (bool)Settings["HideInput"];

            shopTutorial = (bool)Settings["ShopTutorial"];

            premiumShopTutorial = (bool)Settings["PremiumShopTutorial"];

            playerSkin = (int)Settings["PlayerSkin"];
            optisia = (bool)Settings["OptisiaSkin"];
            yufir = (bool)Settings["YufirSkin"];
            mazari = (bool)Settings["MazariSkin"];
            jvar = (bool)Settings["JvarSkin"];
            // ionia is forced true and themeSnow forced false on every load, whatever was saved.
            ionia = true;

            gameManager.themeSnow = false;

            levelSkin[0] = (bool)Settings["Level10Skin"];
            levelSkin[1] = (bool)Settings["Level15Skin"];
            levelSkin[2] = (bool)Settings["Level20Skin"];
            levelSkin[3] = (bool)Settings["Level25Skin"];
            levelSkin[4] = (bool)Settings["Level30Skin"];
            levelSkin[5] = (bool)Settings["Level35Skin"];
            levelSkin[6] = (bool)Settings["Level40Skin"];
            levelSkin[7] = (bool)Settings["Level45Skin"];
            levelSkin[8] = (bool)Settings["Level50Skin"];
            levelSkin[9] = (bool)Settings["Level60Skin"];

            // Load runs from PlayerActions.Awake, so a new session resumes at the saved level and
            // highscore.
            playerActions.playerLevel = Level;

            playerActions.playerHighscore = Highscore;
            playerActions.playerTapCounter = TapCounter;
        }
    }
}
