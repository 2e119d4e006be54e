// The game's scenes, Menu and Level1, built in code from the game's own classes with the values that the scenes'
// inspectors would hold. Both share one layout; Menu opens on the start menu, Level1 on the controls screen.
using System.Collections.Generic;
using System.Linq;
using EZCameraShake;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        // The two scenes differ only in the flag: true opens on the start menu, false on the
        // controls screen and countdown.
        Engine.RegisterScene("Menu", () => Build(true));
        Engine.RegisterScene("Level1", () => Build(false));
    }

    /// <summary>
    /// The parent is set before localPosition is zeroed, so a child starts exactly at its parent's
    /// position and a root object at the origin. The active flag is applied last, after the tag and
    /// place are set.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, bool active = true, string tag = "Untagged")
    {
        var made = new GameObject(name) { tag = tag };
        made.transform.parent = parent;
        made.transform.localPosition = Vector3.zero;
        made.SetActive(active);
        return made;
    }

    /// <summary>
    /// Names are numbered from 1, so MakeMany("MinimeStar", 4, ...) gives MinimeStar1 to
    /// MinimeStar4. The objects start inactive unless asked otherwise.
    /// </summary>
    static GameObject[] MakeMany(string name, int count, Transform parent, bool active = false) =>
        Enumerable.Range(1, count).Select(i => Make(name + i, parent, active)).ToArray();

    static Text Label(string name, Transform parent, string text = "")
    {
        var label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// Engine.Physics tests overlap as a box of this size centred on the owner's position. A
    /// trigger box sends trigger messages rather than collision messages.
    /// </summary>
    static Collider2D Box(GameObject owner, float width, float height, bool trigger)
    {
        var box = owner.AddComponent<Collider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return box;
    }

    static Rigidbody2D Body(GameObject owner, float gravityScale)
    {
        var body = owner.AddComponent<Rigidbody2D>();
        body.gravityScale = gravityScale;
        return body;
    }

    static void Build(bool menu)
    {
        // Canvas is made first and under this exact name, because Program.Show finds it by name
        // and BuildShop searches its children.
        var canvas = Make("Canvas").transform;
        var game = Make("GameController", tag: "GameController");
        var manager = game.AddComponent<GameManager>();
        manager._BGMusic = game.AddComponent<AudioSource>();
        // Seven separate sound-effect sources, indices 0 to 6, besides the music source above.
        manager._SFX = Enumerable.Range(0, 7).Select(i => game.AddComponent<AudioSource>()).ToArray();
        manager.MaxDifficultyLevel = 30;
        manager.RestartTime = 1f;
        manager.GameStartTime = 3f;
        manager.ScoreMultiplierValue = 5f;
        manager.BlockBreakerTime = 5f;
        manager.MiniMeLevel = 2;
        manager.GunMeLevel = 4;
        manager.BigMeLevel = 6;
        manager.BlockBreakerLevel = 8;
        manager.ScoreMultiplierLevel = 4;

        manager.ScoreText = Label("ScoreText", canvas);
        manager.LocketText = Label("LocketText", canvas);
        manager.LevelUpText = Label("LevelUpText", canvas);
        manager.BlockHitText = Label("BlockHitText", canvas);
        manager.HighScoreText = Label("HighScoreText", canvas);
        manager.PauseButton = Make("PauseButton", canvas);
        manager.Mute = Make("Mute", canvas);
        manager.Playsound = Make("Playsound", canvas);
        // Only the start menu's state depends on the scene. The controls screen and countdown
        // below take the opposite flag, and every other screen starts hidden.
        manager.StartMenu = Make("StartMenu", canvas, menu);
        manager.MenuHighText = Label("MenuHighText", manager.StartMenu.transform);
        manager.MenuGwapText = Label("MenuGwapText", manager.StartMenu.transform);
        manager.GameControlsinfo = Make("GameControlsinfo", canvas, !menu);
        manager.GameCountdown = Make("GameCountdown", canvas, !menu);
        manager.PauseMenu = Make("PauseMenu", canvas, false);
        manager.RestartMenu = Make("RestartMenu", canvas, false);
        manager.SoundMenu = Make("SoundMenu", canvas, false);
        manager.ShopMenu = Make("ShopMenu", canvas, false);
        manager.Upgrademenuscreen = Make("Upgrademenuscreen", canvas, false);
        manager.IconsMenuScreen = Make("IconsMenuScreen", canvas, false);
        manager.IAPMenu = Make("IAPMenu", canvas, false);
        manager.LifeMenu = Make("LifeMenu", canvas, false);
        manager.PowerUpinfo = Make("PowerUpinfo", canvas, false);
        manager.PowerUpinfo2 = Make("PowerUpinfo2", canvas, false);
        manager.PowerUpinfo3 = Make("PowerUpinfo3", canvas, false);
        manager.ScoreMultiplierinfo = Make("ScoreMultiplierinfo", canvas, false);
        manager.Locketinfo = Make("Locketinfo", canvas, false);
        manager.BlockHitInfo = Make("BlockHitInfo", canvas, false);
        manager.MiniMeInfo = Make("MiniMeInfo", canvas, false);
        manager.BigMeInfo = Make("BigMeInfo", canvas, false);
        manager.GunMeInfo = Make("GunMeInfo", canvas, false);
        manager.BlockBreakerInfo = Make("BlockBreakerInfo", canvas, false);
        // StartColliders and DragVector are scene roots, not canvas children, so Show never lists
        // them as open screens.
        manager.StartColliders = Make("StartColliders", active: false);
        manager.DragVector = Make("DragVector", active: false);

        var music = Make("Music");
        music.AddComponent<AudioSource>();
        music.AddComponent<DontDestroy>();
        var camera = Make("Camera");
        // The camera sits at z -10, in front of the 2D play area. CameraShaker takes this as its
        // rest position when it wakes.
        camera.transform.position = new Vector3(0f, 0f, -10f);
        camera.AddComponent<CameraShaker>();
        camera.AddComponent<CameraShake>();

        // BuildShop must come after the canvas screens above exist, since it finds
        // Upgrademenuscreen and IconsMenuScreen among the canvas children and fails if either is
        // missing.
        BuildPlayer();
        BuildShop(canvas);
        BuildPools();

        var spawnPoints = Make("SpawnPoints").transform;
        var points = Enumerable.Range(0, 5).Select(i => Make("SpawnPoint" + (i + 1), spawnPoints).transform).ToArray();
        // The five points run along y 6 at x = i - 2: i = 0 gives -2 and i = 4 gives 2, one unit
        // apart.
        for (int i = 0; i < points.Length; i++) points[i].position = new Vector3(i - 2f, 6f);

        // The spawners start inactive, so the engine gives their behaviours no Awake, Start or
        // Update until something activates them.
        manager._blockSpawner = Make("BlockSpawner", active: false);
        var blocks = manager._BlockSpawnerScript = manager._blockSpawner.AddComponent<BlockSpawner>();
        // All six spawn-point arrays share one array of the same five points.
        blocks.SpawnPoints = blocks.SpawnPoints1 = blocks.SpawnPoints2 = blocks.SpawnPoints3 = blocks.SpawnPoints4 = blocks.SpawnPoints5 = points;
        blocks.PoweruptimeToSpawn = 1f;
        blocks.GwaptimeToSpawn = 0.5f;
        // The chained assignments give both the minimum fields 2 and both the maximum fields 5.
        blocks.GwapMinTime = blocks.GwapMin = 2f;
        blocks.GwapMaxTime = blocks.GwapMax = 5f;
        blocks.UltimateGwaptimeToSpawn = 20f;
        blocks.UltimateGwapMin = 20f;
        blocks.UltimateGwapMax = 40f;

        manager._PowerUpSpawner = Make("PowerUpSpawner", active: false);
        var powerUps = manager._PowerUpSpawnerScript = manager._PowerUpSpawner.AddComponent<PowerUpSpawner>();
        powerUps.SpawnPoints = points;
        powerUps.timeToSpawn = 1f;
        powerUps.Timebetweenwaves = 12f;

        // The locket spawner reuses PowerUpSpawner but fills only its locket timing fields. It
        // carries the LocketCurrency tag.
        manager._LocketSpawner = Make("LocketSpawner", active: false, tag: "LocketCurrency");
        var lockets = manager._LocketSpawner.AddComponent<PowerUpSpawner>();
        lockets.SpawnPoints = points;
        lockets.LocketMinTime = 2f;
        lockets.LocketMaxTime = 4f;
        lockets.LocketMin = 3f;
        lockets.LocketMax = 6f;

        // The bottom boundary lies below the player's start at y -3, and the side walls stand at x
        // -4.5 and 4.5. All three are 20 units long and are triggers.
        foreach (var (name, x, y, width, height) in new[] { ("BoundaryBottom", 0f, -6.5f, 20f, 1f), ("BoundaryLeft", -4.5f, 0f, 1f, 20f), ("BoundaryRight", 4.5f, 0f, 1f, 20f) })
        {
            var boundary = Make(name);
            boundary.transform.position = new Vector3(x, y);
            Box(boundary, width, height, true);
            boundary.AddComponent<Boundary>();
        }

        manager.ScoremultiplierLine = Make("ScoreMultiplierLine", active: false);
        manager.ScoremultiplierLine.transform.position = new Vector3(0f, -1f);
        manager.ScoremultiplierLine.AddComponent<SpriteRenderer>();
        // The line is a 6 by 0.3 trigger at y -1, above the player's start, and it starts hidden.
        Box(manager.ScoremultiplierLine, 6f, 0.3f, true);
        manager.ScoremultiplierLine.AddComponent<ScoreMultplierline>().scorevalue = 2;

        var icons = Make("PowerUpIcons").AddComponent<PowerUpIcons>();
        // Each pair gives the panel name and the tag for its timer. For example, ("GunMe",
        // "GunOn") makes an inactive GunMeIcon panel holding a GunMeTimer tagged GunOn.
        icons.PowerUpIcon = new[] { ("MiniMe", "MiniMe"), ("BigMe", "BigMe"), ("GunMe", "GunOn"), ("BlockBreaker", "BlockBreakerDestroy") }.Select(icon =>
        {
            var panel = Make(icon.Item1 + "Icon", canvas, false);
            var timer = Make(icon.Item1 + "Timer", panel.transform, tag: icon.Item2);
            // The timer's own Image is its TimerBG, and Show prints that image's fillAmount.
            timer.AddComponent<PowerUpTimer>().TimerBG = timer.AddComponent<Image>();
            return panel;
        }).ToArray();

        var loading = Make("LoadingBar").AddComponent<LoadingBar>();
        // The loading bar loads Level1. Its screen and slider are active canvas children in both
        // scenes.
        loading.LoadingSceneName = "Level1";
        loading.LoadingScreenBG = Make("LoadingScreen", canvas);
        loading.loadingText = Label("LoadingText", loading.LoadingScreenBG.transform);
        loading.sliderBar = Make("LoadingSlider", canvas).AddComponent<Slider>();
        Make("RateMe").AddComponent<LinktoRate>().GooglePlayURL = "https://play.google.com/store/apps/details?id=com.melnora.lockets";
    }

    static void BuildPlayer()
    {
        var player = Make("Player", tag: "Player");
        // The player starts at y -3, below the spawn points at y 6.
        player.transform.position = new Vector3(0f, -3f);
        player.AddComponent<SpriteRenderer>();
        // A gravity scale of 0 makes Engine.Physics add no velocity, so the player does not fall.
        Body(player, 0f);
        var controller = player.AddComponent<PlayerController>();
        // The player's main collider is a solid 0.8 box on the player itself.
        controller.MainPlayer = Box(player, 0.8f, 0.8f, false);
        controller.scorevalue = 3;
        controller.MapWidth = 2.2f;
        controller.MaxLength = 1f;
        controller.MinLength = 4f;
        controller.FireRate = 0.25f;
        // The chained assignment gives all four duration fields 5 seconds.
        controller.MiniMeSec = controller.BigMeSec = controller.GunOnSec = controller.BlockBreackerSec = 5f;
        var shotSpawn = Make("ShotSpawn", player.transform).transform;
        // The firing point sits 0.6 above the player's centre, just past the top edge of its 0.8
        // box.
        shotSpawn.localPosition = new Vector3(0f, 0.6f);
        controller.shotspawn = new[] { shotSpawn };
        controller.Player = MakeMany("PlayerSprite", 2, player.transform);
        // Five BlockBreaker children start hidden under the player.
        controller.BlockBreakSprites = MakeMany("BlockBreaker", 5, player.transform);
        // The shapes that stand in for the player carry its collider while they are shown.
        GameObject[] Shapes(string name, int count, float size) => MakeMany(name, count, player.transform).Select(shape =>
        {
            // Each shape is tagged Player, so whatever it touches sees it as the player.
            // Engine.Message also sends its contacts to the player object when the shape's
            // collider belongs to the player's body. Engine.Physics skips pairs on one body, so
            // the shapes never touch the player's own box.
            shape.tag = "Player";
            Box(shape, size, size, false);
            return shape;
        }).ToArray();
        // The shape sizes are 0.4 for MiniMe, 1.4 for BigMe and 0.8 for GunMe, against the
        // player's normal 0.8 box.
        controller.MiniMeSprites = Shapes("MiniMe", 5, 0.4f);
        controller.BigMeSprites = Shapes("BigMe", 5, 1.4f);
        controller.GunMeSprites = Shapes("GunMe", 5, 0.8f);
        controller.PlayerIcons = Shapes("PlayerIcon", 9, 0.8f);
    }

    static void BuildShop(Transform canvas)
    {
        var shop = Make("Shop").AddComponent<Shop>();
        var screen = FindChild(canvas, "Upgrademenuscreen");
        // There are four prices per upgrade, matching the four stars made for each below.
        shop.MiniUpPrice = new[] { 20, 40, 80, 160 };
        shop.BigUpPrice = new[] { 20, 40, 80, 160 };
        shop.GunUpPrice = new[] { 20, 40, 80, 160 };
        shop.BlockbreakUpPrice = new[] { 20, 40, 80, 160 };
        shop.Minimeprice = Label("Minimeprice", screen);
        shop.Bigmeprice = Label("Bigmeprice", screen);
        shop.Gunmeprice = Label("Gunmeprice", screen);
        shop.Blockbreakprice = Label("Blockbreakprice", screen);
        shop.MinimeStars = MakeMany("MinimeStar", 4, screen);
        shop.BigmeStars = MakeMany("BigmeStar", 4, screen);
        shop.GunmeStars = MakeMany("GunmeStar", 4, screen);
        shop.BlockbreakStars = MakeMany("BlockbreakStar", 4, screen);

        var iconsScreen = FindChild(canvas, "IconsMenuScreen");
        // Nine icon prices match the nine icon panels made next.
        shop.PLayerIconPrice = new[] { 30, 40, 50, 60, 70, 80, 90, 100, 120 };
        // Unlike the other MakeMany calls, these panels start active.
        var panels = MakeMany("Icon", 9, iconsScreen, true);
        shop.IconMoney = panels.Select(p => Make(p.name + "Money", p.transform)).ToArray();
        // The money child is named, for example, Icon1Money, so its label becomes Icon1Price.
        shop.IconPricestext = shop.IconMoney.Select(m => Label(m.name.Replace("Money", "Price"), m.transform)).ToArray();
        shop.IconBlackBG = panels.Select(p => Make(p.name + "BlackBG", p.transform)).ToArray();
        // The black backgrounds start shown and the colour backgrounds hidden.
        shop.IconColourBG = panels.Select(p => Make(p.name + "ColourBG", p.transform, false)).ToArray();
        shop.outlines = panels.Select(p => p.AddComponent<Outline>()).ToArray();
        shop.shadows = panels.Select(p => p.AddComponent<Shadow>()).ToArray();
        // This array holds ten labels: nine reading BUY for the icons, then OriginalPlayerUse
        // reading USE at index 9. It is one longer than PLayerIconPrice.
        shop.PLayerIconText = panels.Select(p => Label(p.name + "Use", p.transform, "BUY"))
            .Append(Label("OriginalPlayerUse", Make("OriginalPlayer", iconsScreen).transform, "USE")).ToArray();
    }

    /// <summary>
    /// Only direct children are searched, and First throws when none has the name.
    /// </summary>
    static Transform FindChild(Transform parent, string name) =>
        Enumerable.Range(0, parent.childCount).Select(parent.GetChild).First(child => child.name == name);

    static void BuildPools()
    {
        // The prefabs sit under an inactive root, so the engine runs none of their behaviours or
        // physics. ObjectPoolManager copies them and keeps the copies turned off.
        var prefabs = Make("Prefabs", active: false).transform;
        var pools = new List<ObjectPoolManager.Pool>();
        // Each pool takes its prefab's name, and ObjectPoolManager.PullObject looks pools up by
        // that name, for example "BlockLevel3v2".
        void Pool(GameObject prefab, int amount) => pools.Add(new ObjectPoolManager.Pool { Name = prefab.name, Prefab = prefab, Amount = amount });
        GameObject Falling(string name, string tag, float size, float gravityScale)
        {
            var falling = Make(name, prefabs, tag: tag);
            falling.AddComponent<SpriteRenderer>();
            Body(falling, gravityScale);
            // Blocks get solid boxes, which send collision messages. Every other falling kind gets
            // a trigger box.
            Box(falling, size, size, tag != "Block");
            return falling;
        }

        // Each value is that block's DeathNumber.
        var lives = new Dictionary<string, float> { ["BlockLevel1"] = 3, ["BlockLevel2"] = 4, ["BlockLevel3"] = 5, ["BlockLevel3v2"] = 5, ["BlockLevel4"] = 6, ["BlockLevel5"] = 7, ["BlockLevel6"] = 8 };
        foreach (var level in lives)
        {
            // Blocks have a gravity scale of 0, so Engine.Physics never accelerates them.
            var prefab = Falling(level.Key, "Block", 1f, 0f);
            var block = prefab.AddComponent<Block>();
            block._Collider = prefab.GetComponent<Collider2D>();
            block.BlockLivestext = Make("LivesText", prefab.transform);
            block.blockhit = block.BlockLivestext.AddComponent<TextMesh>();
            // The label starts one below DeathNumber, so BlockLevel1 with 3 shows "2".
            block.blockhit.text = "" + (level.Value - 1);
            block.DeathNumber = level.Value;
            block.FallTime = 0.008f;
            block.scorevalue = 5;
            Pool(prefab, 10);
        }
        // A gravity scale of 0.1 adds about 0.98 units a second of downward speed each second, so
        // after 2 seconds a power-up falls at about 2 units a second.
        Pool(Falling("Minime", "PowerUp", 0.6f, 0.1f).AddComponent<PowerUPMiniMe>().gameObject, 3);
        Pool(Falling("Gunme", "PowerUp", 0.6f, 0.1f).AddComponent<PowerUpShooter>().gameObject, 3);
        Pool(Falling("Bigme", "PowerUp", 0.6f, 0.1f).AddComponent<PowerUpBigMe>().gameObject, 3);
        Pool(Falling("Blockbreaker", "PowerUp", 0.6f, 0.1f).AddComponent<PowerUpBlockBreaker>().gameObject, 3);
        Pool(Falling("PowerUp", "PowerUp", 0.6f, 0.1f).AddComponent<PowerUpBlockBreaker>().gameObject, 3);
        var locket = Falling("Lockets", "LocketCurrency", 0.5f, 0.1f).AddComponent<AddLockets>();
        locket.scorevalue = 2;
        Pool(locket.gameObject, 5);
        // The ultimate locket uses the same AddLockets script as the plain locket but is worth 10
        // points instead of 2. It has only two in its pool.
        var ultimateLocket = Falling("UltimateLocket", "UltimateCurrency", 0.5f, 0.1f).AddComponent<AddLockets>();
        ultimateLocket.scorevalue = 10;
        Pool(ultimateLocket.gameObject, 2);
        // Bolts have no gravity. Their speed is 8 and Bolttime 1.5.
        var bolt = Falling("Bolts", "Bolt", 0.3f, 0f).AddComponent<Bolts>();
        bolt.BoltCollider = bolt.GetComponent<Collider2D>();
        bolt.speed = 8f;
        bolt.scorevalue = 1;
        bolt.Bolttime = 1.5f;
        Pool(bolt.gameObject, 10);
        // The effects are bare objects with no components, five of each.
        foreach (var effect in new[] { "RedPickUp", "YellowPickUp", "BluePickUp", "PurplePickUp", "PlayerExplosion", "BlockerBreakerExplosion", "BasicExplosion", "UltimateLocketHit", "BlockHit" })
            Pool(Make(effect, prefabs), 5);
        // The pool manager is made last, and its Pools are assigned straight after AddComponent.
        // Its Awake, which fills the pools, runs only when the engine next begins a frame, so the
        // list is in place by then.
        Make("ObjectPoolManager").AddComponent<ObjectPoolManager>().Pools = pools.ToArray();
    }
}
