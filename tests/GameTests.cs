/*
 * Drives the game through Play.Start, which resets the engine and points the save folder at a
 * fresh temporary directory. It can also write a save file before Awake and Start run. Each test
 * then advances the scene with Frames, fires collisions with Touch, and reads component fields
 * back through Get or Find. The save file is checked through Play.Saved, which parses
 * PlayerSave.json. Timings are written as frame counts, with 60 frames taken as one second, as the
 * shield's half turn in 60 frames shows.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each thing the game does, through the scene that the example builds.
/// </summary>
public class GameTests
{
    [Fact]
    public void StartWithoutSaveComesUpInTheMenuWithOneLifeAndTheLevelsPoints()
    {
        var scene = Play.Start();
        scene.Frames(30);

        var actions = scene.Get<PlayerActions>();
        var data = scene.Get<PlayerData>();
        // With no save, the run starts in the menu on level 1, with one life and one point.
        Assert.True(scene.Get<GameManager>().isInMenu);
        Assert.Equal(1, actions.playerLives);
        // Points start equal to the level: 1 here, and 7 when a save sets level 7.
        Assert.Equal(1, actions.playerPoints);
        Assert.Equal("LEVEL 1", data.inGameLevel.text);
        Assert.Equal("1", data.inMenuLevel.text);
        // Currency is shown against a cap of 30, the same cap the premium pickup test enforces.
        Assert.Equal("0/30", data.inMenuPremiumC.text);
        Assert.Equal("1", data.inGameScore.text);
        // Merely starting must not write the save file. Only later events, such as a level-up or a
        // pickup, create it.
        Assert.False(File.Exists(Play.SaveFile));
    }

    [Fact]
    public void StartWithSaveTakesLevelCurrencyAndHighscoreFromIt()
    {
        // Keys that the save leaves out keep their start values. Level also seeds the run's
        // points.
        var scene = Play.Start("{\"Level\": 7, \"PremiumC\": 12, \"Highscore\": 40}");
        scene.Frames(30);

        var actions = scene.Get<PlayerActions>();
        Assert.Equal(7, actions.playerLevel);
        Assert.Equal(7, actions.playerPoints);
        Assert.Equal(40, actions.playerHighscore);
        Assert.Equal("LEVEL 7", scene.Get<PlayerData>().inGameLevel.text);
        Assert.Equal("12/30", scene.Get<PlayerData>().inMenuPremiumC.text);
    }

    [Fact]
    public void TapJumpsToTheOtherSideHigherEachTimeAndCounts()
    {
        var scene = Play.Start();
        var movement = scene.Get<PlayerMovement>();
        // One second lets the scene settle, so that start is measured from a steady height.
        scene.Frames(60);

        float start = movement.transform.position.y;
        // Movevement is the tap handler. Each call sends the player to the opposite side, first to
        // x -8 and then back to x 8.
        movement.Movevement();
        scene.Frames(60);
        Assert.Equal(-8, movement.transform.position.x, 2);
        float first = movement.transform.position.y;
        movement.Movevement();
        scene.Frames(60);
        Assert.Equal(8, movement.transform.position.x, 2);

        // Higher than the climb alone would take it.
        Assert.True(first - start > 60 * movement.newUpPos);
        Assert.True(movement.transform.position.y - first > 60 * movement.newUpPos);
        // TapCounter counts both taps. It is the lifetime total that Save and Load carry.
        Assert.Equal(2, scene.Get<PlayerData>().TapCounter);
        // playerLiveTapCounter holds 1 after two taps, so it marks that this life has seen a tap
        // rather than counting taps. A level-up depends on it.
        Assert.Equal(1, scene.Get<PlayerActions>().playerLiveTapCounter);
    }

    [Fact]
    public void ClimbRateGrowsEachSecondOutOfTheMenuUpToPointSix()
    {
        var scene = Play.Start();
        // One frame lets Start run before the menu flag is cleared. Otherwise Start could put it
        // back.
        scene.Frames(1);
        scene.Get<GameManager>().isInMenu = false;

        // From the base of .2 the rate gains .1 per second out of the menu, giving .3 after just
        // over one second.
        scene.Frames(61);
        Assert.Equal(.3f, scene.Get<PlayerMovement>().newUpPos, 3);
        // Ten more seconds would reach 1.3 unchecked, but the rate stops at .6, which it reaches
        // after four seconds.
        scene.Frames(600);
        Assert.Equal(.6f, scene.Get<PlayerMovement>().newUpPos, 3);
    }

    [Fact]
    public void GlowRisesThenFadesAndIoniaTrailGrowsUntilDeath()
    {
        var scene = Play.Start();
        scene.Frames(1);
        var glow = scene.Get<PlayerGlow>();
        // Glow lifts the alpha to .5 on the next frame, then takes .05 off each frame.
        glow.Glow();
        scene.Frames(1);
        Assert.Equal(.5f, glow.glow.color.a, 3);
        scene.Frames(1);
        Assert.Equal(.45f, glow.glow.color.a, 3);
        // Thirty frames at .05 would reach -1.05, but the alpha stops at 0.
        scene.Frames(30);
        Assert.Equal(0, glow.glow.color.a, 3);

        var ionia = scene.Get<ioniaSkin>();
        scene.Get<GameManager>().isInMenu = false;
        // Each Grow adds .003 to the trail's start lifetime, so two calls take it from 1 to 1.006.
        // The menu flag is cleared first.
        ionia.Grow();
        ionia.Grow();
        Assert.Equal(1.006f, ionia.ioniaTrail.startLifetime, 4);
        // When lives reach zero, the lifetime returns to 1 on the next frame.
        scene.Get<PlayerActions>().playerLives = 0;
        scene.Frames(1);
        Assert.Equal(1, ionia.ioniaTrail.startLifetime);
    }

    [Fact]
    public void CameraAndFollowersFollowThePlayerAndTheShieldOrbits()
    {
        var scene = Play.Start();
        var player = scene.Get<PlayerMovement>().transform;
        scene.Get<FollowSmooth>().offset = new Vector3(0, 0, .1f);
        // Two seconds let the smoothed followers settle near their targets.
        scene.Frames(120);

        // In the menu the camera rolls toward -30 degrees about z.
        var camera = scene.Get<CameraMovement>().transform;
        Assert.Equal(Quaternion.Euler(0, 0, -30).z, camera.rotation.z, 3);
        // The smoothed camera trails a climbing player, but it stays above half the player's
        // height.
        Assert.True(camera.position.y > player.position.y / 2);
        Assert.Equal(player.position.y, scene.Get<FollowPlayer>().transform.position.y, 3);
        // FollowPlayer copies the player's height exactly but keeps its own z of 10.
        Assert.Equal(10, scene.Get<FollowPlayer>().transform.position.z);
        Assert.True(scene.Get<FollowSmooth>().transform.position.y > player.position.y / 2);
        // The offset settles at offset / followSpeed from the target, z included.
        Assert.Equal(1, scene.Get<FollowSmooth>().transform.position.z, 2);

        // 180 degrees a second about the player's vertical axis: half a turn in one second.
        Assert.Equal(1, scene.Get<Shield>().transform.position.x, 3);
        // Assuming 60 frames make one second, the shield moves from x 1 to x -1 during this call.
        scene.Frames(60);
        Assert.Equal(-1, scene.Get<Shield>().transform.position.x, 3);
    }

    [Fact]
    public void ExtraPointsBlockTakesFiveThenTenAndFalls()
    {
        var scene = Play.Start();
        scene.Frames(30);
        var actions = scene.Get<PlayerActions>();
        GameObject block = scene.Find("ExtraPoints1");

        // Any block touch leaves the menu. The first hit on this block costs 5 points, taking 1
        // down to -4, and adds one highscore point.
        scene.Touch("ExtraPoints1");
        Assert.False(scene.Get<GameManager>().isInMenu);
        Assert.Equal(-4, actions.playerPoints);
        Assert.Equal(1, actions.playerHighscorePoints);
        // The tag switches to the hit tag, so the next touch takes the second-hit path instead of
        // repeating the first.
        Assert.Equal("LevelExtraPointsHit", block.tag);
        Assert.Equal("LevelExtrapoints_Hit", block.GetComponent<Animator>().state);
        Assert.True(block.GetComponent<LevelExtrapoints>().text[1].activeSelf);
        Assert.True(block.GetComponent<Rigidbody>().isKinematic);

        // The second hit costs 10, taking -4 down to -14, adds no highscore point, and frees the
        // block to fall.
        scene.Touch("ExtraPoints1");
        Assert.Equal(-14, actions.playerPoints);
        Assert.Equal(1, actions.playerHighscorePoints);
        var body = block.GetComponent<Rigidbody>();
        Assert.False(body.isKinematic);
        Assert.True(body.useGravity);
        // With the player at x 0 the push is +4. The falling-block rule test gives -4 once a tap
        // has moved the player to x -8.
        Assert.Equal(4, body.velocity.x);
        Assert.True(block.GetComponent<LevelExtrapoints>().text[2].activeSelf);
    }

    [Fact]
    public void LevelUpAfterATapRaisesTheLevelShowsItAndSaves()
    {
        var scene = Play.Start();
        scene.Frames(30);
        var actions = scene.Get<PlayerActions>();

        // The tap comes first because points pushed below zero only level the player up after a
        // tap in the current life.
        scene.Get<PlayerMovement>().Movevement();
        scene.Touch("ExtraPoints1");
        scene.Frames(1);

        // Points restart at the new level, 2, rather than staying at -4.
        Assert.Equal(2, actions.playerLevel);
        Assert.Equal(2, actions.playerPoints);
        Assert.True(actions.ParticleOnLevelUp.isPlaying);
        Assert.Equal(4, scene.Get<CameraMovement>().LevelupEffect);
        Assert.Equal("BackgroundLevelUp", scene.Get<BackgroundScript>().anim.state);
        Assert.False(scene.Get<BackgroundScript>().levelUpAnimation);
        // The new level is saved at once, but the level label catches up one frame later.
        Assert.Equal(2, (int)Play.Saved()["Level"]);
        scene.Frames(1);
        Assert.Equal("LEVEL 2", scene.Get<PlayerData>().inGameLevel.text);
        Assert.Equal("LevelShow", scene.Get<UiLevel>().anim.state);

        // showLevel holds for about five seconds after the level-up. It is still on 10 frames
        // before that mark and off 10 frames after it.
        scene.Frames(5 * 60 - 10);
        Assert.True(scene.Get<GameManager>().showLevel);
        scene.Frames(20);
        Assert.False(scene.Get<GameManager>().showLevel);
        Assert.Equal("LevelHide", scene.Get<UiLevel>().anim.state);
    }

    [Fact]
    public void PremiumBlockAddsOneCurrencySavesAndIsCappedAtThirty()
    {
        var scene = Play.Start();
        scene.Frames(1);
        var data = scene.Get<PlayerData>();

        // A premium pickup adds one currency and saves. It also counts one highscore point.
        scene.Touch("Premium1");
        scene.Frames(1);
        Assert.Equal(1, data.PremiumC);
        Assert.Equal(1, (int)Play.Saved()["PremiumC"]);
        Assert.Equal("1/30", data.inMenuPremiumC.text);
        Assert.Equal("LevelPremium", scene.Find("Premium1").GetComponent<Animator>().state);
        Assert.Equal(1, scene.Get<PlayerActions>().playerHighscorePoints);

        // At the cap of 30, a further pickup leaves the currency at 30.
        data.PremiumC = 30;
        scene.Touch("Premium2");
        scene.Frames(2);
        Assert.Equal(30, data.PremiumC);
        Assert.Equal("30/30", data.inMenuPremiumC.text);
    }

    [Fact]
    public void ShieldBlockAddsALifeUpToThreeAndShieldShowsAPiecePerExtraLife()
    {
        var scene = Play.Start();
        scene.Frames(30);
        var gfx = scene.Get<Shield>().gfx;

        // A shield pickup takes lives from 1 to 2. The shield shows one graphic per extra life, so
        // only the first is on.
        scene.Touch("Shield1");
        scene.Frames(1);
        Assert.Equal(2, scene.Get<PlayerActions>().playerLives);
        Assert.True(gfx[0].activeSelf);
        Assert.False(gfx[1].activeSelf);
        Assert.Equal("LevelShield", scene.Find("Shield1").GetComponent<Animator>().state);
        Assert.True(scene.Find("Shield1").GetComponent<ParticleSystem>().isPlaying);

        // Two more pickups from 2 lives would give 4, but lives stop at 3, which shows the second
        // graphic.
        scene.Touch("Shield2");
        scene.Touch("Shield1");
        scene.Frames(1);
        Assert.Equal(3, scene.Get<PlayerActions>().playerLives);
        Assert.True(gfx[1].activeSelf);
    }

    [Fact]
    public void DeathReturnsToTheMenuAndResetsTheRun()
    {
        var scene = Play.Start();
        scene.Frames(30);
        var actions = scene.Get<PlayerActions>();
        // The touch leaves the menu, so two seconds of play raise the climb rate above its .2
        // base.
        scene.Touch("ExtraPoints1");
        scene.Frames(120);
        Assert.True(scene.Get<PlayerMovement>().newUpPos > .2f);

        actions.playerLives = 0;
        // Two frames after lives hit zero, the game is back in the menu, and both the highscore
        // points and the climb rate are reset. The points still read -4.
        scene.Frames(2);
        Assert.True(scene.Get<GameManager>().isInMenu);
        Assert.Equal(0, actions.playerHighscorePoints);
        Assert.Equal(.2f, scene.Get<PlayerMovement>().newUpPos);
        Assert.Equal(-4, actions.playerPoints);
        // Points and lives return to 1, and isDead clears, only some frames later.
        scene.Frames(20);
        Assert.Equal(1, actions.playerPoints);
        Assert.Equal(1, actions.playerLives);
        Assert.False(actions.isDead);
    }

    [Fact]
    public void RunPointsAboveTheHighscoreRaiseItAndItIsSaved()
    {
        var scene = Play.Start();
        scene.Frames(1);
        // These pickups give the run 1 highscore point, which is above the save's highscore, so
        // Highscore becomes 1.
        scene.Touch("ExtraPoints1");
        scene.Touch("Shield1");
        scene.Frames(1);
        Assert.Equal(1, scene.Get<PlayerData>().Highscore);

        // The Save flag makes PlayerActions write the file on the next frame.
        scene.Get<PlayerActions>().Save = true;
        scene.Frames(1);
        Assert.Equal(1, (int)Play.Saved()["Highscore"]);
    }

    [Fact]
    public void SaveWritesEveryFieldAndLoadReadsThemBack()
    {
        var scene = Play.Start();
        scene.Frames(1);
        var data = scene.Get<PlayerData>();
        data.PremiumC = 5;
        data.Highscore = 9;
        data.TapCounter = 40;
        data.userUsername = "ana";
        data.playerSkin = 16;
        data.yufir = true;
        data.hideInput = true;
        data.levelSkin[9] = true;
        data.muteAudio = true;
        scene.Get<PlayerActions>().playerLevel = 12;
        data.Save();

        // The saved object holds 30 keys.
        Assert.Equal(30, Play.Saved().AsObject().Count);
        // The fields are cleared so that the assertions can only pass if Load restores them.
        data.PremiumC = data.Highscore = data.TapCounter = data.playerSkin = 0;
        data.userUsername = null;
        data.yufir = data.hideInput = data.levelSkin[9] = false;
        data.Load();

        // The level comes from PlayerActions.playerLevel at save time, 12, and returns as
        // data.Level.
        Assert.Equal(new object[] { 12, 5, 9, 40, "ana", 16, true, true, true },
            new object[] { data.Level, data.PremiumC, data.Highscore, data.TapCounter, data.userUsername, data.playerSkin, data.yufir, data.hideInput, data.levelSkin[9] });
        // Load's fixed values.
        Assert.False(data.muteAudio);
        Assert.True(data.newYearNote);
        Assert.True(data.ionia);
        // Load also copies the loaded tap count into PlayerActions.
        Assert.Equal(40, scene.Get<PlayerActions>().playerTapCounter);
    }

    [Fact]
    public void GraphicsButtonStepsTheQualityAndSetsRatesButtonsAndSave()
    {
        var scene = Play.Start();
        scene.Frames(1);
        var gfx = scene.Get<GraphicsManager>();
        Assert.Equal(30, gfx.Tails[19].emissionRate);
        // At start the third button is the visible one.
        Assert.Equal(new[] { false, false, true }, gfx.buttons.Select(b => b.activeSelf));

        // Each Optimize steps the setting by one, shows the matching button and sets the particle
        // rates. Here the setting goes to 1.
        gfx.Optimize();
        scene.Frames(2);
        Assert.Equal(1, scene.Get<PlayerData>().GfxSettings);
        Assert.Equal(new[] { true, false, false }, gfx.buttons.Select(b => b.activeSelf));
        // Setting 1 gives the low rates: 10 for tails and rain, 5 for the theme and 20 for
        // level-up.
        Assert.Equal(new float[] { 10, 10, 10, 5, 5, 20 },
            new[] { gfx.Tails[0].emissionRate, gfx.Tails[19].emissionRate, gfx.Rain[0].emissionRate, gfx.Theme[0].emissionRate, gfx.Theme[1].emissionRate, gfx.LevelUp[0].emissionRate });

        gfx.Optimize();
        scene.Frames(1);
        // The setting is saved under the key GfxSetting. Setting 2 raises the rates, for example
        // level-up to 50.
        Assert.Equal(2, (int)Play.Saved()["GfxSetting"]);
        Assert.Equal(new[] { false, true, false }, gfx.buttons.Select(b => b.activeSelf));
        Assert.Equal(new float[] { 20, 30, 20, 50 },
            new[] { gfx.Tails[7].emissionRate, gfx.Rain[0].emissionRate, gfx.Theme[1].emissionRate, gfx.LevelUp[0].emissionRate });
    }

    [Fact]
    public void LevelTrailIsEquippedOnlyFromItsLevelAndPreviewedInTheShop()
    {
        var scene = Play.Start();
        scene.Frames(1);
        var skin = scene.Get<PlayerSkin>();
        var data = scene.Get<PlayerData>();

        // At level 1 the level-10 trail is refused: playerSkin stays 0, and its label reads LEVEL
        // 10 REQUIRED.
        skin.Level10Skin();
        scene.Frames(1);
        Assert.Equal(0, data.playerSkin);
        Assert.Equal("SELECTED", skin.skinText[0].text);
        Assert.Equal("LEVEL 10 REQUIRED", skin.skinText[1].text);
        Assert.True(skin.defaultTrail.activeSelf);

        // In the shop, the last trail chosen is previewed and marked SELECTED even though
        // playerSkin is still 0.
        scene.Get<GameManager>().isinShop = true;
        scene.Frames(1);
        Assert.Equal("SELECTED", skin.skinText[1].text);
        Assert.Equal("SELECT", skin.skinText[0].text);
        Assert.True(skin.level10Trail.activeSelf);
        Assert.False(skin.defaultTrail.activeSelf);

        // At level 10 the same call equips trail 1 and saves it immediately.
        data.Level = 10;
        skin.Level10Skin();
        Assert.Equal(1, data.playerSkin);
        Assert.Equal(1, (int)Play.Saved()["PlayerSkin"]);
    }

    [Fact]
    public void PremiumTrailIsBoughtWithCurrencyAndEquippedOnceOwned()
    {
        var scene = Play.Start();
        scene.Frames(1);
        var skin = scene.Get<PlayerSkin>();
        var data = scene.Get<PlayerData>();
        // Buying Mazari with 16 currency leaves 1, so it costs 15. Selecting it then equips trail
        // 17, shows its third button and saves ownership.
        data.PremiumC = 16;

        skin.BuyMazari();
        skin.SelectMazari();
        scene.Frames(1);
        Assert.Equal(1, data.PremiumC);
        Assert.Equal(17, data.playerSkin);
        Assert.Equal("SELECTED", skin.skinText[17].text);
        Assert.True(skin.mazariTrail.activeSelf);
        Assert.Equal(new[] { false, false, true }, skin.mazariButtons.Select(b => b.activeSelf));
        Assert.True((bool)Play.Saved()["MazariSkin"]);

        // BuyIonia with 1 currency takes nothing, yet SelectIonia still equips trail 19.
        skin.BuyIonia();
        skin.SelectIonia();
        Assert.Equal(1, data.PremiumC);
        Assert.Equal(19, data.playerSkin);
    }

    [Fact]
    public void SkinMonoButtonsFollowTheLastLevelSkin()
    {
        var scene = Play.Start();
        scene.Frames(1);
        var mono = scene.Get<skinMono>();
        // While levelSkin[9] is false, the buy and preview buttons show. Once it is true, only
        // select shows, from the next frame on.
        Assert.Equal(new[] { false, true, true }, new[] { mono.select.activeSelf, mono.buy.activeSelf, mono.preview.activeSelf });

        scene.Get<PlayerData>().levelSkin[9] = true;
        scene.Frames(1);
        Assert.Equal(new[] { true, false, false }, new[] { mono.select.activeSelf, mono.buy.activeSelf, mono.preview.activeSelf });
    }

    [Fact]
    public void ShopTutorialsStepThroughTheirBoxesAndSaveWhenDone()
    {
        var scene = Play.Start();
        scene.Frames(1);
        var shop = scene.Get<ShopTutorial>();
        Assert.True(shop.Bg.activeSelf);
        Assert.True(shop.Boxes[0].activeSelf);

        // Each AddPoint moves to the next box. After three calls tutSteps stops at 2, and the
        // tutorial hides its background and saves that it is done.
        shop.AddPoint();
        scene.Frames(1);
        Assert.False(shop.Boxes[0].activeSelf);
        Assert.True(shop.Boxes[1].activeSelf);
        shop.AddPoint();
        shop.AddPoint();
        scene.Frames(2);
        Assert.False(shop.Bg.activeSelf);
        Assert.False(shop.Boxes[1].activeSelf);
        Assert.Equal(2, shop.tutSteps);
        Assert.True((bool)Play.Saved()["ShopTutorial"]);

        // The premium tutorial keeps box 0 hidden and shows box n after the nth AddPoint. Its
        // saved flag stays false until the fourth call.
        var premium = scene.Get<PremiumShopTutorial>();
        for (int step = 1; step <= 3; step++)
        {
            premium.AddPoint();
            scene.Frames(1);
            Assert.Equal(new[] { step == 1, step == 2, step == 3 }, premium.Boxes.Skip(1).Select(b => b.activeSelf));
            Assert.False(premium.Boxes[0].activeSelf);
        }
        // The file already exists from the shop tutorial's save, so this read finds the key still
        // false.
        Assert.False((bool)Play.Saved()["PremiumShopTutorial"]);
        premium.AddPoint();
        scene.Frames(1);
        Assert.False(premium.Bg.activeSelf);
        Assert.False(premium.Boxes[3].activeSelf);
        Assert.True((bool)Play.Saved()["PremiumShopTutorial"]);
    }

    [Fact]
    public void PanelsPlayTheirShowOrHideClipsFromTheFlags()
    {
        var scene = Play.Start();
        scene.Frames(1);
        string[] hidden = { "MenuButtonOff", "MenuHeaderHide", "MenuBGHide", "InfoHide", "ShopHide", "PremiumShopHide", "ScoreHide", "LevelHide", "usernameHide", "NameShow" };
        Assert.Equal(hidden, Clips(scene));

        var flags = scene.Get<GameManager>();
        flags.showMenuUi = flags.showInfoUi = flags.showShopUi = flags.showPremiumShopUi = flags.showScore = flags.showLevel = true;
        // The timer is set so that showLevel is not cleared on this frame, as it is once the level
        // timer runs out.
        flags.showLevelTimer = 5;
        scene.Frames(1);
        // With the shop flag on, the name panel plays NameShop instead of NameShow.
        string[] shown = { "MenuButtonOn", "MenuHeaderShow", "MenuBGShow", "InfoShow", "ShopShow", "PremiumShopShow", "ScoreShow", "LevelShow", "usernameShow", "NameShop" };
        Assert.Equal(shown, Clips(scene));

        // Leaving the menu hides the name and the menu button's first graphic, whatever the panel
        // flags say.
        flags.isInMenu = false;
        scene.Frames(1);
        Assert.Equal("NameHide", scene.Get<MenuName>().anim.state);
        Assert.False(scene.Get<MenuButton>().gfx[0].activeSelf);

        scene.Get<UsernameBackground>().usernameBackgroundHide();
        scene.Get<usernameHolder>().usernameHolderHide();
        Assert.Equal("usernameBackgroundHide", scene.Get<UsernameBackground>().animator.state);
        Assert.Equal("usernameHolderHide", scene.Get<usernameHolder>().animator.state);
    }

    /// <summary>
    /// The order matches the hidden and shown arrays: menu button, header, background, info, shop,
    /// premium shop, score, level, username and name.
    /// </summary>
    static string[] Clips(Scene scene) => new[]
    {
        scene.Get<MenuButton>().anim.state, scene.Get<MenuHeader>().anim.state, scene.Get<MenuBackground>().anim.state,
        scene.Get<InfoUi>().anim.state, scene.Get<ShopUi>().anim.state, scene.Get<PremiumShopUi>().anim.state,
        scene.Get<UiScore>().anim.state, scene.Get<UiLevel>().anim.state, scene.Get<username>().animator.state,
        scene.Get<MenuName>().anim.state,
    };

    [Fact]
    public void NewYearNotesShowUntilClosedAndTheCloseIsSaved()
    {
        var scene = Play.Start();
        scene.Frames(1);
        var note = scene.Get<NewYearNote>();
        // The notes show until closed. Closing hides every note and saves NewYearNote as true.
        Assert.All(note.notes, n => Assert.True(n.activeSelf));

        note.NewYearNoteClose();
        scene.Frames(1);
        Assert.All(note.notes, n => Assert.False(n.activeSelf));
        Assert.True((bool)Play.Saved()["NewYearNote"]);
    }

    [Fact]
    public void SlowMotionDropsTheTimeScaleAndRampsBackWhileTheIconShowsForOneScaledSecond()
    {
        var scene = Play.Start();
        scene.Frames(1);
        var icon = scene.Get<SlowDownIcon>();
        Assert.Equal("SlowDownRestore", icon.anim.state);

        // The icon shows for about one second: still showing after 58 frames, back to restore
        // after 62.
        icon.doAnimation = true;
        scene.Frames(58);
        Assert.Equal("SlowDownShow", icon.anim.state);
        Assert.True(icon.doAnimation);
        scene.Frames(4);
        Assert.False(icon.doAnimation);
        Assert.Equal("SlowDownRestore", icon.anim.state);

        // The time scale drops to .1, and the fixed step drops with it to .002.
        scene.Get<TimeManager>().LevelUpSlowMotion();
        Assert.Equal(.1f, Time.timeScale);
        Assert.Equal(.002f, Time.fixedDeltaTime, 5);
        // The time scale climbs by about 1 per second of frames: .1 plus half a second gives .6.
        // It then stops at 1.
        scene.Frames(30);
        Assert.Equal(.6f, Time.timeScale, 2);
        scene.Frames(30);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void FirstSoundPlaysAtStartAndPlayFindsSoundsByName()
    {
        var scene = Play.Start();
        var audio = scene.Get<AudioManager>();
        // Only the first sound plays at start.
        Assert.True(audio.sounds[0].source.isPlaying);
        Assert.False(audio.sounds[1].source.isPlaying);

        // Play looks the sound up by name, and Tap is the second entry.
        audio.Play("Tap");
        Assert.True(audio.sounds[1].source.isPlaying);

        // An unknown name writes a message to the console instead of throwing. Output captures it.
        Assert.Equal("Cant Find Sound: Bell", Play.Output(() => audio.Play("Bell")).Trim());
    }
}
