/*
 * Applies the graphics level in playerData.GfxSettings every frame. It activates the matching one
 * of three buttons and sets emission rates on the tail, rain, theme and level-up particle systems
 * from the low, medium or high fields. Optimize raises the setting by one and saves it, and Update
 * turns 4 back into 1, so repeated calls cycle 1, 2, 3, 1. Values other than 1 to 4 change
 * nothing.
 */
using UnityEngine;

public class GraphicsManager : MonoBehaviour
{
    /// <summary>
    /// Tails needs at least 20 entries, Rain one, Theme two and LevelUp one, because the indexes
    /// below are fixed. Shorter arrays throw, and entries past those indexes are left alone.
    /// </summary>
    public ParticleSystem[] Tails;
    public ParticleSystem[] Rain;
    public ParticleSystem[] Theme;
    public ParticleSystem[] LevelUp;

    public PlayerData playerData;

    /// <summary>
    /// Three entries: 0 marks low, 1 medium and 2 high. Exactly one is active for settings 1 to 3.
    /// </summary>
    public GameObject[] buttons;

    /// <summary>
    /// Integer rates, assigned to the float emissionRate of each tail system.
    /// </summary>
    public int highGfx;
    public int medGfx;
    public int lowGfx;

    public int highGfxRain;
    public int medGfxRain;
    public int lowGfxRain;

    public int highGfxTheme;
    public int medGfxTheme;
    public int lowGfxTheme;

    public int highGfxLevelup;
    public int medGfxLevelup;
    public int lowGfxLevelup;

    public int optimizeGfx = 3;

    void Start()
    {
        
    }

    void Update()
    {
        // Setting 1 is the low level.
        if (playerData.GfxSettings == 1)
        {
            buttons[0].SetActive(true);
            buttons[1].SetActive(false);
            buttons[2].SetActive(false);

            // All twenty tail systems get the same rate.
            Tails[0].emissionRate = lowGfx;
            Tails[1].emissionRate = lowGfx;
            Tails[2].emissionRate = lowGfx;
            Tails[3].emissionRate = lowGfx;
            Tails[4].emissionRate = lowGfx;
            Tails[5].emissionRate = lowGfx;
            Tails[6].emissionRate = lowGfx;
            Tails[7].emissionRate = lowGfx;
            Tails[8].emissionRate = lowGfx;
            Tails[9].emissionRate = lowGfx;
            Tails[10].emissionRate = lowGfx;
            Tails[11].emissionRate = lowGfx;
            Tails[12].emissionRate = lowGfx;
            Tails[13].emissionRate = lowGfx;
            Tails[14].emissionRate = lowGfx;
            Tails[15].emissionRate = lowGfx;
            Tails[16].emissionRate = lowGfx;
            Tails[17].emissionRate = lowGfx;
            Tails[18].emissionRate = lowGfx;
            Tails[19].emissionRate = lowGfx;
            
            Rain[0].emissionRate = lowGfxRain;

            Theme[0].emissionRate = lowGfxTheme;
            Theme[1].emissionRate = lowGfxTheme;

            LevelUp[0].emissionRate = lowGfxLevelup;

        }
        else if (playerData.GfxSettings == 2)
        {
            buttons[0].SetActive(false);
            buttons[1].SetActive(true);
            buttons[2].SetActive(false);

            Tails[0].emissionRate = medGfx;
            Tails[1].emissionRate = medGfx;
            Tails[2].emissionRate = medGfx;
            Tails[3].emissionRate = medGfx;
            Tails[4].emissionRate = medGfx;
            Tails[5].emissionRate = medGfx;
            Tails[6].emissionRate = medGfx;
            Tails[7].emissionRate = medGfx;
            Tails[8].emissionRate = medGfx;
            Tails[9].emissionRate = medGfx;
            Tails[10].emissionRate = medGfx;
            Tails[11].emissionRate = medGfx;
            Tails[12].emissionRate = medGfx;
            Tails[13].emissionRate = medGfx;
            Tails[14].emissionRate = medGfx;
            Tails[15].emissionRate = medGfx;
            Tails[16].emissionRate = medGfx;
            Tails[17].emissionRate = medGfx;
            Tails[18].emissionRate = medGfx;
            Tails[19].emissionRate = medGfx;

            Rain[0].emissionRate = medGfxRain;

            Theme[0].emissionRate = medGfxTheme;
            Theme[1].emissionRate = medGfxTheme;

            LevelUp[0].emissionRate = medGfxLevelup;
        }
        else if (playerData.GfxSettings == 3)
        {
            buttons[0].SetActive(false);
            buttons[1].SetActive(false);
            buttons[2].SetActive(true);

            Tails[0].emissionRate = highGfx;
            Tails[1].emissionRate = highGfx;
            Tails[2].emissionRate = highGfx;
            Tails[3].emissionRate = highGfx;
            Tails[4].emissionRate = highGfx;
            Tails[5].emissionRate = highGfx;
            Tails[6].emissionRate = highGfx;
            Tails[7].emissionRate = highGfx;
            Tails[8].emissionRate = highGfx;
            Tails[9].emissionRate = highGfx;
            Tails[10].emissionRate = highGfx;
            Tails[11].emissionRate = highGfx;
            Tails[12].emissionRate = highGfx;
            Tails[13].emissionRate = highGfx;
            Tails[14].emissionRate = highGfx;
            Tails[15].emissionRate = highGfx;
            Tails[16].emissionRate = highGfx;
            Tails[17].emissionRate = highGfx;
            Tails[18].emissionRate = highGfx;
            Tails[19].emissionRate = highGfx;

            Rain[0].emissionRate = highGfxRain;

            Theme[0].emissionRate = highGfxTheme;
            Theme[1].emissionRate = highGfxTheme;

            LevelUp[0].emissionRate = highGfxLevelup;
        }

        // This check runs after the level branches. On the frame it turns 4 into 1, the previous
        // rates stay, and low is applied on the next frame.
        if (playerData.GfxSettings == 4)
        {
            playerData.GfxSettings = 1;
        }
    }

    /// <summary>
    /// Saves right after the increment, so the file can hold 4 until a later Save writes the
    /// wrapped value. For example, 3 becomes 4 and is saved, then Update sets 1 in memory only.
    /// </summary>
    public void Optimize()
    {
        playerData.GfxSettings = playerData.GfxSettings + 1;
        playerData.Save();
    }
}
