/*
 * Builds the whole game as objects in Engine.objects, whose creation order decides which object
 * Get and Find return first and the order Engine sends Awake, Start and Update in. The constructor
 * adds each script with its inspector values, then one reflection pass fills every Component field
 * still null. Touch and Frames drive the game afterwards: a trigger entry from the player's
 * collider, and fixed 1/60 second frames through Engine.Frame. The constructor must run before
 * Engine.Start.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scene, built in code as Unity would load it: every script on its object, every
/// reference wired and the inspector values set. The game starts in the menu with every panel hidden.
/// </summary>
public class Scene
{
    public Scene()
    {
        // Created first, so its Update moves the camera before later objects update each frame;
        // the tag lets FindWithTag reach it.
        var gameManager = Add<GameManager>("GameManager", "GameManager");
        gameManager.isInMenu = true;
        // PlayerData shares GameManager's object, so GetComponent<PlayerData> on either script
        // finds it.
        var playerData = gameManager.gameObject.AddComponent<PlayerData>();
        playerData.Level = 1;
        playerData.GfxSettings = 3;
        playerData.levelSkin = new bool[10];
        playerData.inGameScore = Add<Text>("InGameScore");
        playerData.inGameLevel = Add<Text>("InGameLevel");
        playerData.inMenuLevel = Add<Text>("InMenuLevel");
        playerData.inMenuPremiumC = Add<Text>("InMenuPremiumC");

        // Every field that follows the player gets this one Transform, so each move the player
        // makes is seen by all of them.
        var playerMovement = Add<PlayerMovement>("Player", "Player");
        GameObject player = playerMovement.gameObject;
        playerMovement.newUpPos = .2f;
        playerMovement.upSpeedFactor = .1f;
        playerMovement.moveSpeed = .2f;
        playerMovement.upSpeed = 2;
        playerMovement.upSpeedBoostTap = .5f;
        playerMovement.upSpeedBoostTapAdd = .5f;
        playerMovement.upSpeedBoostTapRemove = .1f;
        var playerActions = player.AddComponent<PlayerActions>();
        playerActions.playerLives = 1;
        // The same ParticleSystem goes into GraphicsManager.LevelUp below, so a quality change
        // there reaches the one PlayerActions holds.
        playerActions.ParticleOnLevelUp = Add<ParticleSystem>("LevelUpParticles");
        // This Collider is the one Touch passes to OnTriggerEnter.
        player.AddComponent<Collider>();
        player.AddComponent<PlayerCollisionAudio>();

        var cameraMovement = Add<CameraMovement>("Camera");
        cameraMovement.player = player.transform;
        cameraMovement.followSpeed = .1f;
        cameraMovement.shopFollowSpeed = .1f;
        cameraMovement.MenuOffsetRight = new Vector3(.3f, .2f, -1);
        cameraMovement.MenuOffsetLeft = new Vector3(-.3f, .2f, -1);
        cameraMovement.GameOffsetRight = new Vector3(.2f, .4f, -1);
        cameraMovement.GameOffsetLeft = new Vector3(-.2f, .4f, -1);
        cameraMovement.ShopOffsetRight = new Vector3(.5f, 0, -.5f);
        cameraMovement.ShopOffsetLeft = new Vector3(-.5f, 0, -.5f);

        var followPlayer = Add<FollowPlayer>("Background");
        followPlayer.player = player.transform;
        followPlayer.offset = new Vector3(0, 0, 10);
        followPlayer.gameObject.AddComponent<BackgroundScript>();
        // BackgroundScript.anim is still null here; the wiring pass below fills it with this
        // Animator because it sits on the same object.
        followPlayer.gameObject.AddComponent<Animator>();
        var followSmooth = Add<FollowSmooth>("Mountains");
        followSmooth.player = player.transform;
        followSmooth.followSpeed = .1f;
        // LevelSpawner has no members; this object gives the wiring pass a LevelSpawner to hand to
        // any field of that type.
        Add<LevelSpawner>("LevelSpawner");

        // One trail object per skin; their particle systems are the Tails the quality level sets.
        var trails = Enumerable.Range(0, 20).Select(i => Add<ParticleSystem>("Trail" + i)).ToArray();
        // Trail 0 is both the current trail and the default; trails 1 to 19 follow the level and
        // named skins in order, and trail 19 is also IoniaSkin's.
        var skin = Add<PlayerSkin>("PlayerSkin");
        skin.trail = trails[0];
        skin.defaultTrail = trails[0].gameObject;
        skin.level10Trail = trails[1].gameObject;
        skin.level15Trail = trails[2].gameObject;
        skin.level20Trail = trails[3].gameObject;
        skin.level25Trail = trails[4].gameObject;
        skin.level30Trail = trails[5].gameObject;
        skin.level35Trail = trails[6].gameObject;
        skin.level40Trail = trails[7].gameObject;
        skin.level45Trail = trails[8].gameObject;
        skin.level50Trail = trails[9].gameObject;
        skin.level60Trail = trails[10].gameObject;
        skin.level70Trail = trails[11].gameObject;
        skin.level80Trail = trails[12].gameObject;
        skin.level90Trail = trails[13].gameObject;
        skin.level100Trail = trails[14].gameObject;
        skin.optisiaTrail = trails[15].gameObject;
        skin.yufirTrail = trails[16].gameObject;
        skin.mazariTrail = trails[17].gameObject;
        skin.jvarTrail = trails[18].gameObject;
        skin.ioniaTrail = trails[19].gameObject;
        // Twenty texts, SkinText0 to SkinText19, one per trail.
        skin.skinText = Enumerable.Range(0, 20).Select(i => Add<Text>("SkinText" + i)).ToArray();
        // Each call makes three active objects, as OptisiaButton0 to OptisiaButton2.
        skin.optisiaButtons = Objects("OptisiaButton", 3, true);
        skin.yufirButtons = Objects("YufirButton", 3, true);
        skin.mazariButtons = Objects("MazariButton", 3, true);
        skin.jvarButtons = Objects("JvarButton", 3, true);
        skin.ioniaButtons = Objects("IoniaButton", 3, true);
        var ionia = Add<ioniaSkin>("IoniaSkin");
        ionia.ioniaTrail = trails[19];
        // The chained assignment sets the trail's startLifetime to 1 and copies that 1 into
        // originalSize, so both start equal.
        ionia.originalSize = trails[19].startLifetime = 1;
        var mono = Add<skinMono>("SkinMono");
        // Plain objects with only a Transform; they are still in the scene and can be found by
        // name.
        mono.select = new GameObject("SkinMonoSelect");
        mono.buy = new GameObject("SkinMonoBuy");
        mono.preview = new GameObject("SkinMonoPreview");

        var gfx = Add<GraphicsManager>("GraphicsManager");
        // The same array the trails came from, so GraphicsManager and PlayerSkin act on the same
        // twenty ParticleSystems.
        gfx.Tails = trails;
        gfx.Rain = new[] { Add<ParticleSystem>("Rain") };
        gfx.Theme = new[] { Add<ParticleSystem>("Theme0"), Add<ParticleSystem>("Theme1") };
        gfx.LevelUp = new[] { playerActions.ParticleOnLevelUp };
        gfx.buttons = Objects("GfxButton", 3, true);
        // Each of the four groups rises from low to medium to high, e.g. rain 10, 30, 60.
        gfx.lowGfx = 10;
        gfx.medGfx = 20;
        gfx.highGfx = 30;
        gfx.lowGfxRain = 10;
        gfx.medGfxRain = 30;
        gfx.highGfxRain = 60;
        gfx.lowGfxTheme = 5;
        gfx.medGfxTheme = 20;
        gfx.highGfxTheme = 40;
        gfx.lowGfxLevelup = 20;
        gfx.medGfxLevelup = 50;
        gfx.highGfxLevelup = 100;

        var audio = Add<AudioManager>("AudioManager");
        // Each clip is named after its sound, so show prints the same name for a sound's name and
        // its clip.
        audio.sounds = new[]
        {
            new Sound { name = "Theme", clip = new AudioClip { name = "Theme" }, volume = 1, pitch = 1, loop = true },
            new Sound { name = "Tap", clip = new AudioClip { name = "Tap" }, volume = 1, pitch = 1 },
        };

        var glow = Add<PlayerGlow>("Glow");
        // A SpriteRenderer field of PlayerGlow left null is wired to this one, on its own object.
        glow.gameObject.AddComponent<SpriteRenderer>();
        glow.glowFactor = new Color(1, 1, 1, 0);
        glow.glowAddFactor = .5f;
        glow.glowRemoveFactor = .05f;
        var shield = Add<Shield>("Shield");
        shield.Player = player;
        shield.rotateSpeed = 180;
        // The shield starts one unit along x from the player, whose position starts at the origin.
        shield.transform.position = new Vector3(1, 0, 0);
        shield.gfx = Objects("ShieldGfx", 2, false);

        for (int i = 1; i <= 2; i++)
        {
            // Two of each block: ExtraPoints1, Premium1, Shield1, then the same with 2, each kind
            // with its own tag; touch takes these names.
            var extraPoints = Block<LevelExtrapoints>("ExtraPoints" + i, "LevelExtraPoints");
            extraPoints.text = Objects("ExtraPoints" + i + "Text", 3, false);
            // Only the first of the three texts starts active.
            extraPoints.text[0].SetActive(true);
            Block<LevelPremium>("Premium" + i, "LevelPremium");
            // The extra ParticleSystem sits on the block's object, so the wiring pass gives it to
            // a ParticleSystem field on LevelShield.
            Block<LevelShield>("Shield" + i, "LevelShield").gameObject.AddComponent<ParticleSystem>();
        }

        // Each panel's object is named after its script, e.g. MenuButton, and carries an Animator.
        Panel<MenuButton>().gfx = Objects("MenuGfx", 3, true);
        Panel<MenuHeader>();
        Panel<MenuBackground>();
        Panel<MenuName>();
        Panel<InfoUi>();
        Panel<ShopUi>();
        Panel<PremiumShopUi>();
        Panel<UiScore>();
        Panel<UiLevel>();
        Panel<SlowDownIcon>();
        var username = Panel<username>();
        username.usernameSave = Add<Text>("UsernameSave");
        username.usernameInputField = Add<Text>("UsernameInputField");
        username.usernameInput = new GameObject("UsernameInput");
        Panel<UsernameBackground>();
        Panel<usernameHolder>();
        Add<TimeManager>("TimeManager");

        // The four notes, Note0 to Note3, start inactive, as do all tutorial boxes and backgrounds
        // below.
        Add<NewYearNote>("NewYearNote").notes = Objects("Note", 4, false);
        var shopTutorial = Add<ShopTutorial>("ShopTutorial");
        shopTutorial.dotut = true;
        shopTutorial.Boxes = Objects("ShopTutorialBox", 2, false);
        shopTutorial.Bg = Objects("ShopTutorialBg", 1, false)[0];
        var premiumShopTutorial = Add<PremiumShopTutorial>("PremiumShopTutorial");
        premiumShopTutorial.dotut = true;
        premiumShopTutorial.Boxes = Objects("PremiumShopTutorialBox", 4, false);
        premiumShopTutorial.Bg = Objects("PremiumShopTutorialBg", 1, false)[0];

        // Every reference still empty is wired as in the Inspector: to the component of its type on
        // the same object, else to the scene's one of that type.
        foreach (GameObject o in Engine.objects)
        {
            foreach (Component c in o.components)
            {
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (f.GetValue(c) == null && typeof(Component).IsAssignableFrom(f.FieldType))
                    {
                        // The same-object search accepts subclasses of the field type; the
                        // scene-wide one matches the exact type name only and leaves the field
                        // null when nothing matches.
                        f.SetValue(c, o.components.Find(f.FieldType.IsInstanceOfType) ?? Get(f.FieldType.Name));
                    }
                }
            }
        }
    }

    /// <summary>
    /// The scene's first component of that type, as the example's commands name it.
    /// </summary>
    public Component Get(string type)
    {
        // Compares runtime type names exactly and scans objects in creation order, so
        // "ParticleSystem" gives LevelUpParticles, the first one made; inactive objects count, and
        // null means none.
        return Engine.objects.Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
    }

    public T Get<T>() where T : Component
    {
        // Looks up T's exact name, so a component whose class derives from T is not returned.
        return (T)Get(typeof(T).Name);
    }

    public GameObject Find(string name)
    {
        // The first object with that exact name, active or not, or null; "Shield" finds the shield
        // script's object, not the blocks Shield1 and Shield2.
        return Engine.objects.Find(o => o.name == name);
    }

    /// <summary>
    /// The player's collider enters the trigger of the object with that name.
    /// </summary>
    public void Touch(string name)
    {
        // Every MonoBehaviour on the target that has OnTriggerEnter gets the player's Collider, so
        // "touch Premium1" reaches LevelPremium; an unknown name gives null, which fails inside
        // Engine.Send.
        Engine.Send(Find(name), "OnTriggerEnter", Get<PlayerActions>().GetComponent<Collider>());
    }

    public void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            // Each frame is 1/60 s of real time; Engine.Frame scales it by Time.timeScale to get
            // deltaTime.
            Engine.Frame(1 / 60f);
        }
    }

    static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        // The GameObject constructor registers the object in Engine.objects, so the order of calls
        // here is the scene order.
        return new GameObject(name) { tag = tag }.AddComponent<T>();
    }

    static GameObject[] Objects(string name, int count, bool active)
    {
        // Names run from name0, so Objects("Note", 4, false) makes Note0 to Note3.
        var objects = Enumerable.Range(0, count).Select(i => new GameObject(name + i)).ToArray();
        foreach (GameObject o in objects)
        {
            // An inactive object gets no Awake, Start or Update and FindWithTag skips it, though
            // Find and Get still return it.
            o.SetActive(active);
        }
        return objects;
    }

    /// <summary>
    /// A block the player can touch: kinematic until hit, with its Animator.
    /// </summary>
    static T Block<T>(string name, string tag) where T : Component, new()
    {
        var block = Add<T>(name, tag);
        block.gameObject.AddComponent<Animator>();
        // Kinematic, so Rigidbody.AddForce changes nothing until a script clears isKinematic.
        block.gameObject.AddComponent<Rigidbody>().isKinematic = true;
        block.gameObject.AddComponent<Collider>();
        return block;
    }

    /// <summary>
    /// A panel script on its own object beside the Animator that plays its clips.
    /// </summary>
    static T Panel<T>() where T : Component, new()
    {
        // Named after the type, so Find and touch take the script's own name, e.g. touch
        // MenuHeader.
        var panel = Add<T>(typeof(T).Name);
        panel.gameObject.AddComponent<Animator>();
        return panel;
    }
}
