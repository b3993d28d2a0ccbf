using UnityEngine;

/// <summary>
/// Holds the game's state flags, which the other scripts poll and set, and moves the camera each
/// frame.
/// </summary>
public class GameManager : MonoBehaviour
{
    public CameraMovement cameraMovement;

    public bool isInMenu;
    public bool showMenuUi;
    public bool showShopUi;
    public bool showPremiumShopUi;
    public bool showInfoUi;
    public bool showScore;
    public bool showLevel;
    public float showLevelTimer;
    public bool themeSnow;
    public bool mute;
    public bool isinShop;

    void Update()
    {
        cameraMovement.MoveCamera();

        // LevelUp shows the level for showLevelTimer seconds of scaled time.
        if (showLevel)
        {
            showLevelTimer -= Time.deltaTime;

            if (showLevelTimer <= 0)
            {
                showLevel = false;
            }
        }
    }
}
