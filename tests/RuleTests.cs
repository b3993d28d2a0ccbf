/*
 * Checks the guards and limits around GameTests' main paths. Menu flags block taps and the climb
 * rate, pickups do nothing while dead, lives, purchases and trails have limits, and the highscore
 * only rises. Save and reload timing is covered too. It uses the same Play.Start, Frames and Touch
 * harness, with a new scene and save folder for each test.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that the game rests on, and the harmless mistakes the scripts check for.
/// </summary>
public class RuleTests
{
    [Fact]
    public void TapWhileTheMenuUiIsShownNeitherMovesNorCounts()
    {
        var scene = Play.Start();
        // With the menu UI shown, a tap changes nothing: the player stays at x 0 and no counter
        // moves.
        scene.Get<GameManager>().showMenuUi = true;
        scene.Frames(30);

        scene.Get<PlayerMovement>().Movevement();
        scene.Frames(30);
        Assert.Equal(0, scene.Get<PlayerMovement>().transform.position.x);
        Assert.Equal(0, scene.Get<PlayerData>().TapCounter);
        Assert.Equal(0, scene.Get<PlayerActions>().playerLiveTapCounter);
    }

    [Fact]
    public void ClimbRateHoldsInTheMenuAndWhileTheMenuUiIsShown()
    {
        var scene = Play.Start();
        scene.Frames(120);
        // In the menu the rate stays at its .2 base. Leaving the menu does not help while the menu
        // UI is shown.
        Assert.Equal(.2f, scene.Get<PlayerMovement>().newUpPos);

        scene.Get<GameManager>().isInMenu = false;
        scene.Get<GameManager>().showMenuUi = true;
        scene.Frames(120);
        Assert.Equal(.2f, scene.Get<PlayerMovement>().newUpPos);
    }

    [Theory]
    [InlineData("ExtraPoints1")]
    [InlineData("Premium1")]
    [InlineData("Shield1")]
    public void BlockTouchedWhileDeadTakesNothingButLeavesTheMenu(string block)
    {
        var scene = Play.Start();
        scene.Frames(30);
        var actions = scene.Get<PlayerActions>();
        // While the player is dead, a touch still leaves the menu, but no points, lives or
        // currency change, the block stays put and nothing is saved.
        actions.isDead = true;

        scene.Touch(block);
        Assert.False(scene.Get<GameManager>().isInMenu);
        Assert.Equal(1, actions.playerPoints);
        Assert.Equal(1, actions.playerLives);
        Assert.Equal(0, actions.playerHighscorePoints);
        Assert.Equal(0, scene.Get<PlayerData>().PremiumC);
        Assert.True(scene.Find(block).GetComponent<Rigidbody>().isKinematic);
        Assert.False(File.Exists(Play.SaveFile));
    }

    /// <summary>
    /// The extra-points block falls on its second touch, the premium block on its first. After one
    /// tap the player is at x -8, so both pushes are negative.
    /// </summary>
    [Theory]
    [InlineData("ExtraPoints1", 2, -4)]
    [InlineData("Premium1", 1, -7)]
    public void FallingBlockIsPushedToThePlayersSide(string block, int touches, float push)
    {
        var scene = Play.Start();
        scene.Frames(30);
        scene.Get<PlayerMovement>().Movevement();

        for (int i = 0; i < touches; i++)
        {
            scene.Touch(block);
        }
        Assert.Equal(push, scene.Find(block).GetComponent<Rigidbody>().velocity.x);
    }

    [Fact]
    public void NoLevelUpWithoutATapInThisLife()
    {
        var scene = Play.Start();
        scene.Frames(30);

        // Without a tap, points dropping to -4 give no level-up.
        scene.Touch("ExtraPoints1");
        scene.Frames(10);
        Assert.Equal(1, scene.Get<PlayerActions>().playerLevel);
        Assert.Equal(-4, scene.Get<PlayerActions>().playerPoints);
    }

    [Fact]
    public void TheMenuRestoresASingleLife()
    {
        var scene = Play.Start();
        scene.Frames(30);
        scene.Touch("Shield1");
        scene.Touch("Shield2");
        Assert.Equal(3, scene.Get<PlayerActions>().playerLives);

        // Going back to the menu resets three lives to one on the next frame.
        scene.Get<GameManager>().isInMenu = true;
        scene.Frames(1);
        Assert.Equal(1, scene.Get<PlayerActions>().playerLives);
    }

    [Fact]
    public void HighscoreIsNotLoweredByASmallerRun()
    {
        // A run worth 1 highscore point leaves the saved 40 in place.
        var scene = Play.Start("{\"Highscore\": 40}");
        scene.Frames(30);
        scene.Touch("ExtraPoints1");
        scene.Frames(1);
        Assert.Equal(40, scene.Get<PlayerData>().Highscore);
    }

    [Fact]
    public void TrailsCannotBeBoughtWithTooLittleCurrencyNorSelectedUnowned()
    {
        var scene = Play.Start();
        scene.Frames(1);
        var skin = scene.Get<PlayerSkin>();
        var data = scene.Get<PlayerData>();
        // Nine currency is too little for Optisia or Jvar. Selecting an unowned trail sets only
        // the preview index, 15, leaves playerSkin at 0 and saves nothing.
        data.PremiumC = 9;

        skin.BuyOptisia();
        skin.BuyJvar();
        skin.SelectOptisia();
        Assert.Equal(9, data.PremiumC);
        Assert.False(data.optisia || data.jvar);
        Assert.Equal(0, data.playerSkin);
        Assert.Equal(15, skin.playerSkinTemp);
        Assert.False(File.Exists(Play.SaveFile));

        // Level 24 is one short of the level-25 trail's requirement.
        data.Level = 24;
        skin.Level25Skin();
        Assert.Equal(0, data.playerSkin);
        scene.Frames(1);
        Assert.Equal("LEVEL 25 REQUIRED", skin.skinText[4].text);
    }

    [Fact]
    public void SaveFlagSavesOnceAndLoadDataReloadsAfterHalfASecond()
    {
        var scene = Play.Start();
        scene.Frames(1);
        var actions = scene.Get<PlayerActions>();
        // The Save flag is consumed after one frame.
        actions.Save = true;
        scene.Frames(1);
        Assert.False(actions.Save);
        Assert.Equal(1, (int)Play.Saved()["Level"]);

        File.WriteAllText(Play.SaveFile, "{\"Level\": 9}");
        // LoadData(.5) reads the file after half a second: not yet at 25 frames, done by 35.
        actions.StartCoroutine(actions.LoadData(.5f));
        scene.Frames(25);
        Assert.Equal(1, scene.Get<PlayerData>().Level);
        scene.Frames(10);
        Assert.Equal(9, scene.Get<PlayerData>().Level);
        Assert.Equal(9, actions.playerLevel);
    }

    [Fact]
    public void CameraUsesTheGameOffsetOutOfTheMenuAndLevelsOutInAShop()
    {
        var scene = Play.Start();
        var camera = scene.Get<CameraMovement>();
        scene.Frames(120);
        // In the menu the camera sits at x 3 and in play at x 2. In the shop it levels out and
        // takes only the shop offset.
        Assert.Equal(3, camera.transform.position.x, 3);

        scene.Get<GameManager>().isInMenu = false;
        scene.Frames(120);
        Assert.Equal(2, camera.transform.position.x, 3);

        scene.Get<GameManager>().isInMenu = true;
        scene.Get<GameManager>().showShopUi = true;
        scene.Frames(120);
        Assert.Equal(0, camera.transform.rotation.z, 3);
        // Only the shop offset: the player's x 0 plus .5 / followSpeed.
        Assert.Equal(5, camera.transform.position.x, 3);
    }

    [Fact]
    public void MutedGameCreatesNoSourcesAndPlaysNothingAtStart()
    {
        // beforeAwake sets mute before Awake, so no audio source is created and no instance is
        // registered.
        var scene = Play.Start(beforeAwake: s => s.Get<GameManager>().mute = true);
        Assert.Null(scene.Get<AudioManager>().sounds[0].source);
        Assert.Null(AudioManager.instance);
    }
}
