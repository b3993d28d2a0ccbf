/*
 * Holds the run's state (lives, points, level, death) and moves it on each frame. Awake loads
 * saved data and starts with isDead true, so the first Update runs the death routine, which
 * returns to the menu with playerPoints equal to playerLevel. Update raises playerData.Highscore
 * to a higher run score, blocks movement while the menu UI shows, and levels up when points reach
 * zero after a tap. LevelUp raises playerLevel, refills points and saves.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerActions : MonoBehaviour
{
    public CameraMovement cameraMovement;
    public PlayerMovement playerMovement;
    public GameManager gameManager;
    public LevelSpawner levelSpawner;
    public PlayerData playerData;
    public BackgroundScript backgroundScript;

    public ParticleSystem ParticleOnLevelUp;

    /// <summary>
    /// Setting this true triggers one save-and-reload on the next Update, then it clears itself.
    /// </summary>
    public bool Save;

    public int randomTapSound;

    public int playerLives;
    public bool canMove;
    public bool isDead;

    public int playerLevel = 1;

    public int playerHighscore;
    public int playerHighscorePoints;

    public int playerLiveTapCounter;
    public int playerTapCounter;

    /// <summary>
    /// Points left before the next level; refilled to playerLevel on death and on level-up.
    /// </summary>
    public int playerPoints;

    public int adDeathCountdown;

    public int randomInt;

    void Awake()
    {
        playerData.Load();
        playerLiveTapCounter = 0;

        canMove = true;
        isDead = true;
    }

    void Update()
    {
        if (Save)
        {
            Save = false;
            SaveGame();
        }

        if (playerHighscorePoints > playerData.Highscore)
        {
            playerData.Highscore = playerHighscorePoints;
        }
        
        if (gameManager.isInMenu)
        {
            playerLives = 1;
        }

        if (gameManager.showMenuUi)
        {
            canMove = false;
        } else if (!gameManager.showMenuUi)
        {
            canMove = true;
        }

        // playerLiveTapCounter becomes 1 on a tap in PlayerMovement.Movevement and 0 in the death
        // routine, so no level-up happens before the first tap of a run.
        if (!isDead && playerLiveTapCounter >= 1 && playerPoints <= 0)
        {
            LevelUp();
        }

        // DeathCoroutine clears isDead before its first yield, which runs inside StartCoroutine,
        // so each death starts it only once.
        if (isDead)
        {
            playerHighscorePoints = 0;
            playerMovement.newUpPos = .2f;
            StartCoroutine(DeathCoroutine(1f));
        }

        // A death set here is handled by the block above on the next frame; in the menu, lives are
        // held at 1.
        if (playerLives <= 0)
        {
            isDead = true;
        }        
                        
        if (playerLives >= 3)
        {
            playerLives = 3;
        }
        else
        {
            return;
        }
    }

    public IEnumerator LoadData(float time)
    {
        yield return new WaitForSeconds(0.5f);

        playerData.Load();
    }
    
    public IEnumerator DeathCoroutine(float time)
    {
        canMove = false;
        isDead = false;
        gameManager.isInMenu = true;
        yield return new WaitForSeconds(0.3f);
        playerPoints = playerLevel;
        playerLiveTapCounter = 0;
        canMove = true;        
    }

    public void LevelUp ()
    {
        cameraMovement.LevelupEffect = 4;
        backgroundScript.levelUpAnimation = true;
        ParticleOnLevelUp.Play();
        playerLevel++;
        gameManager.showLevelTimer = 5;
        gameManager.showLevel = true;

        // For example, going from level 4 to 5 sets 5 points, which one first hit on an
        // extra-points block uses up.
        playerPoints = playerLevel;

        playerData.Save();
    }

    public void SaveGame()
    {
        // Reloading right after writing passes the values through the file, including the fixed
        // values Load sets instead of reading.
        playerData.Save();
        playerData.Load();
    }
}
