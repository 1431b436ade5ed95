// The host's ingame scene, built as Unity would load it: the level's rule with its managers, the follow
// camera with its presets, the guide arrow, the map's crash props (every target kind, listed as the
// editor's "getzll" command lists them; melons, pumpkins and eggs splat the screen through a HitEvents), a dead zone, a camera zone, and the level UI with its fly paths.
// It registers the prefabs the code loads by path: Level/Level<n> (the level's mission steps; level
// ChainLevel has a small chain) and Bus/<car> (the dinosaurs).
using BRAVONIA.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class GameHost
{
    /// <summary>
    /// The garage host only forwards here; all ingame building happens in IngameScene.
    /// </summary>
    static partial void BuildIngame() => IngameScene.Build();
}

public static partial class IngameScene
{
    /// <summary>The level whose steps are: spawn the dinosaur, a tip that waits for a tap, the level's end
    /// (SuccessNode); before the tip, the level shows one of its own at its start (DelayShowTip).</summary>
    public const int ChainLevel = 2;
    /// <summary>The target kinds of the level data; the map holds PropsPerKind of each, in a row along z.</summary>
    public static readonly string[] Kinds = { "xigua", "nangua", "dan", "house", "Container", "Water_Tower" };
    /// <summary>
    /// There are 6 kinds of 22 props each, so the map holds 132 props. The last one, kind 5 at
    /// index 21, sits at (50, 0, 115).
    /// </summary>
    public const int PropsPerKind = 22;
    public static readonly Vector3 SpawnPoint = new Vector3(0f, 0.5f, 0f);
    /// <summary>
    /// The dead zone sits at x −40, to the side of the prop rows, which run from x 0 to x 50.
    /// </summary>
    public static readonly Vector3 DeadZoneAt = new Vector3(-40f, 0f, 60f);
    /// <summary>
    /// The camera zone sits at z 140, past the farthest prop at z 115.
    /// </summary>
    public static readonly Vector3 CameraZoneAt = new Vector3(0f, 0f, 140f);

    /// <summary>
    /// This holds the holder's transform while Build runs and is the parent Obj uses when none is
    /// given. It is set again on each Build.
    /// </summary>
    static Transform scene;

    /// <summary>
    /// For example, kind 2 and index 3 give (20, 0, 25). Rows are 10 apart on x, and props are 5
    /// apart on z, starting at z 10.
    /// </summary>
    public static Vector3 PropPosition(int kind, int index) => new Vector3(kind * 10f, 0f, 10f + index * 5f);

    public static void Build()
    {
        // Built inactive, wired, then let go: every Awake sees its fields set, as at a scene load.
        GameObject holder = new GameObject("ingame");
        holder.SetActive(false);
        scene = holder.transform;
        // The prefabs are registered before any scene object is made.
        RegisterPrefabs();

        // The GameRule object carries every manager. Only InGameMission and CrashTargetManage are
        // stored on the rule; StuntDetector and FreeModeTipManage are only added.
        CarParkGameRule rule = Add<CarParkGameRule>("GameRule", null);
        GameObject managers = rule.gameObject;
        rule.ingameMission = managers.AddComponent<InGameMission>();
        rule.crashTargetManage = managers.AddComponent<CrashTargetManage>();
        managers.AddComponent<StuntDetector>();
        UIParticlesManage particles = managers.AddComponent<UIParticlesManage>();
        managers.AddComponent<FreeModeTipManage>();

        SmoothFollow follow = Add<SmoothFollow>("LanvozaCamera", null);
        follow.gameObject.tag = "LanvozaCamera";
        follow.updateType = SmoothFollowUpdateType.LateUpdate;
        // The rig runs LanvozaCamera, then AnchorPoint, then Main Camera. Both tags are set, so
        // lookups by tag find the follower and the camera.
        Add<Camera>("Main Camera", Obj("AnchorPoint", follow.transform).transform).gameObject.tag = "MainCamera";
        string[] presets = { "Dinosaur_Back", "Dinosaur_BackFar", "Dinosaur_Top", "Cam1", "Cam2", "LevelCompleted", "BoostTime", "GetOff", "RecieveGoods" };
        for (int i = 0; i < presets.Length; i++)
        {
            // Preset i gets distance 8 + 4i and pitch 10 + 5i. For example, "Cam1" (i = 3) gets 20
            // and 25, and "RecieveGoods" (i = 8) gets 40 and 50. The first three names match the
            // dinosaurs' cameraList.
            follow.cameraList.Add(new SmoothFollowData { name = presets[i], distance = 8f + 4f * i, angleOffset = new Vector3(10f + 5f * i, 0f, 0f) });
        }
        rule.followCamera = follow;

        rule.arrow = Add<MissionArrow>("Arrow", null);
        rule.arrow.target = follow.transform;
        rule.arrow.arrowMat = new Material((Shader)null);

        Transform items = Obj("Items", null).transform;
        // One HitEvents on the Items parent serves the crash events of every small prop.
        HitEvents splats = items.gameObject.AddComponent<HitEvents>();
        for (int k = 0; k < Kinds.Length; k++)
        {
            for (int i = 0; i < PropsPerKind; i++)
            {
                // Kinds 3 to 5 (house, Container, Water_Tower) are big; xigua, nangua and dan are
                // small.
                Prop(items, Kinds[k], k >= 3, PropPosition(k, i), splats);
            }
        }
        rule.Item_GameObject2 = items;

        Zone<DeadZone>("DeadZone", DeadZoneAt, new Vector3(20f, 10f, 200f));
        Zone<CameraTriggrt>("CameraZone", CameraZoneAt, new Vector3(20f, 10f, 20f));

        BuildUI(rule, particles);
        // Parts of the scene for the mission levels, the world's props and free mode, each in its own file.
        BuildMissions(rule);
        BuildWorld(rule);
        BuildFreeMode(rule);

        // GetComponentsInChildren returns an array, so reparenting during the loop does not
        // disturb it; inactive objects are included. Only direct children of the holder move to
        // the root, keeping their world positions. Because they leave the inactive holder, those
        // whose own active flag is set become active, and Awake runs with their fields wired.
        foreach (Transform root in scene.GetComponentsInChildren<Transform>(true))
        {
            if (root.parent == scene)
            {
                root.SetParent(null, true);
            }
        }
        // By now the holder has no children left, so destroying it removes only the empty holder.
        Object.DestroyImmediate(holder);
        // This runs last, once every prop and zone is live at the root.
        rule.GetTag_zll();
    }

    static partial void BuildMissions(CarParkGameRule rule);
    static partial void BuildWorld(CarParkGameRule rule);
    static partial void BuildFreeMode(CarParkGameRule rule);
    static partial void RegisterMissionLevels();
    static partial void RegisterFreeModeLevel();

    static void BuildUI(CarParkGameRule rule, UIParticlesManage particles)
    {
        CarParkUICtrl ui = Add<CarParkUICtrl>("Canvas", null);
        // The RectTransform is added before the Canvas.
        ui.gameObject.AddComponent<RectTransform>();
        ui.gameObject.AddComponent<Canvas>();
        rule.uiCtrl = ui;
        Transform canvas = ui.transform;

        Transform hud = Obj("HUD", canvas).transform;
        ui.screenCanvas = hud.gameObject;
        ui.scoreText = Txt("Score", hud);
        ui.moneyText = Txt("Money", hud);
        NodeCalculate nodes = Add<NodeCalculate>("Nodes", hud);
        nodes.showtext = nodes.gameObject.AddComponent<Text>();
        Btn("Pause", hud, rule.ShowPause);
        rule.ItemImage = Add<Image>("ItemImage", hud);
        // The controls array has a single element, the Joystick object.
        ui.ctrls = new[] { Obj("Joystick", hud) };
        // This button gets no listener here.
        ui.changeDinosaurButton = Btn("ChangeDinosaur", hud, null);
        ui.suntShow = Add<StuntInfoShow>("Stunts", hud);
        ui.suntShow.simpleText = Txt("StuntText", ui.suntShow.transform).gameObject;
        ui.scoreVSUIPanel = ScoreBar(hud);
        rule.MapObj = new[] { Obj("MiniMap", hud) };
        rule.PloughObj = Obj("PloughView", hud, false);
        ui.ploughPessentImage = Add<Image>("PloughFill", rule.PloughObj.transform);
        ui.ploughText = Txt("PloughText", rule.PloughObj.transform);
        Add<FinalPosition>("MoneyCounter", hud);
        rule.growthText = Txt("GrowthText", hud, false);
        rule.anim = RewardAnim("RewardAnim", canvas);
        rule.cashAnim = RewardAnim("CashAnim", canvas);
        // getRewardText is the Text on CashAnim's target text object.
        rule.getRewardText = rule.cashAnim.targetText.GetComponent<Text>();
        rule.FlyReward = Obj("FlyReward", canvas);

        ui.tipText = Txt("TipText", canvas, false);
        ui.infoText = Txt("InfoText", canvas, false);
        rule.startBlackPanel = Add<CanvasGroup>("StartBlack", canvas);
        Tweened("CompleteTip", canvas, "CompleteTipPanel", true);

        GameObject win = Obj("WinPanel", canvas, false);
        ui.winPanel = win;
        rule.star1 = Tweened("Star1", win.transform, "Star1", false);
        rule.star2 = Tweened("Star2", win.transform, "Star2", false);
        rule.star3 = Tweened("Star3", win.transform, "Star3", false);
        ui.starRoot = Obj("StarRoot", win.transform);
        ui.cupRoot = Obj("Cup", win.transform, false);
        Transform winOver = Tweened("WinOver", win.transform, "winOver", false).transform;
        // Six texts, WinText1 to WinText6. Index 0 (WinText1) also serves as the doubler's target
        // text.
        ui.winTexts = new Text[6];
        for (int i = 0; i < ui.winTexts.Length; i++)
        {
            ui.winTexts[i] = Txt("WinText" + (i + 1), winOver);
        }
        Transform winButtons = Tweened("WinButtons", win.transform, "winOver1", true).transform;
        Btn("Next", winButtons, rule.OnNextLevel);
        LevelButtons(rule, winButtons);
        RewardResponses doubler = GameHost.Rewards(winButtons, "DoubleReward"); // doubles the star coins
        doubler.TargetText = ui.winTexts[0];
        // The lambda captures doubler, so the click calls CoinRewardWithAnim(1) on this very
        // component.
        doubler.ADButton = Btn("DoubleCoins", doubler.transform, () => doubler.CoinRewardWithAnim(1));
        Add<FinalPosition>("WinMoneyCounter", winOver); // where the "+N" flies (the HUD's counter is hidden)

        GameObject fail = Obj("FailPanel", canvas, false);
        ui.failPanel = fail;
        // The win, fail and pause panels each get buttons with the same names. Since
        // GameObject.Find only returns active objects, a search by name finds the copy on
        // whichever panel is shown.
        LevelButtons(rule, fail.transform);
        RewardWatchAdButton skip = Add<RewardWatchAdButton>("SkipLevel", fail.transform);
        // WatchADsToSkipLevel points at the RewardWatchAdButton on its own object.
        skip.gameObject.AddComponent<WatchADsToSkipLevel>().watchADToSkipLevel = skip;
        rule.watchadskiplevel = skip.gameObject;

        GameObject pause = Obj("PausePanel", canvas, false);
        ui.pausePanel = pause;
        Btn("Resume", pause.transform, rule.HidePause);
        LevelButtons(rule, pause.transform);

        GameObject result = Obj("ResultPanel", canvas, false);
        ui.resultPanel = result;
        ui.resultTexts = new Text[5];
        for (int i = 0; i < ui.resultTexts.Length; i++)
        {
            ui.resultTexts[i] = Txt("ResultText" + (i + 1), result.transform);
        }
        Btn("Menu", result.transform, rule.OnMenu);

        // The five splat and damage screens start inactive.
        ui.poisonScreen = Obj("PoisonScreen", canvas, false);
        ui.injuredScreen = Obj("InjuredScreen", canvas, false);
        ui.watermelonScreen = Obj("WatermelonScreen", canvas, false);
        ui.eggScreen = Obj("EggScreen", canvas, false);
        ui.pumpkinScreen = Obj("PumpkinScreen", canvas, false);

        foreach (FlyPathType type in new[] { FlyPathType.AmericanStarPath, FlyPathType.AmericanCupPath })
        {
            // Names come from the enum's ToString, e.g. "AmericanStarPathPaths" and
            // "AmericanStarPathPath". Each path gets four points along x, from 0 to 3.
            FlyPaths paths = Add<FlyPaths>(type + "Paths", canvas);
            paths.type = type;
            Add<BezierSpline>(type + "Path", paths.transform).points = new[] { Vector3.zero, Vector3.right, Vector3.right * 2f, Vector3.right * 3f };
        }
        // All three UI particles start inactive.
        particles.congratulationParticle = Add<UiAnimation>("CongratulationParticle", canvas, false);
        particles.starParticle = Add<UiAnimation>("StarParticle", canvas, false);
        particles.vsParticle = Add<UiAnimation>("VsParticle", canvas, false);
    }

    // The "player vs stars" bar: a StarDetect with its three stars, on the panel that holds the cup.
    static StarToCupAnim ScoreBar(Transform hud)
    {
        StarToCupAnim vs = Add<StarToCupAnim>("VS", hud);
        vs.cupImage = Add<Image>("VSCup", vs.transform);
        vs.playerCupPosition = Obj("PlayerCup", vs.transform).transform;
        StarDetect bar = Add<StarDetect>("StarBar", vs.transform);
        bar.startPoint = Add<RectTransform>("BarStart", bar.transform);
        bar.endPoint = Add<RectTransform>("BarEnd", bar.transform);
        // Only the end is moved, to x 300. The start and the current marker are left where they
        // were created.
        bar.endPoint.anchoredPosition = new Vector2(300f, 0f);
        bar.nowPosition = Add<RectTransform>("BarNow", bar.transform);
        bar.fillImage = Add<Image>("BarFill", bar.transform);
        bar.fistImage = Add<Image>("BarFist", bar.transform);
        bar.outLineImage = Add<Image>("BarOutline", bar.transform);
        bar.scoreText = Txt("BarScore", bar.transform);
        bar.star1Text = Txt("BarStar1Text", bar.transform);
        bar.Star2Text = Txt("BarStar2Text", bar.transform);
        bar.targetScoreText = Txt("BarTargetText", bar.transform);
        // Three star roots are made, each with an icon child: BarStar1 holds BarStarIcon1, and so
        // on.
        bar.StarsRoot = new Image[3];
        bar.Stars = new Image[3];
        for (int i = 0; i < 3; i++)
        {
            bar.StarsRoot[i] = Add<Image>("BarStar" + (i + 1), bar.transform);
            bar.Stars[i] = Add<Image>("BarStarIcon" + (i + 1), bar.StarsRoot[i].transform);
        }
        vs.playerItem = bar;
        return vs;
    }

    /// <summary>
    /// This adds the same three buttons, Retry, Menu and Levels, to whichever panel is passed.
    /// </summary>
    static void LevelButtons(CarParkGameRule rule, Transform panel)
    {
        Btn("Retry", panel, rule.OnReset);
        Btn("Menu", panel, rule.OnMenu);
        Btn("Levels", panel, rule.OnLevelSelect);
    }

    static GetRewardAnim RewardAnim(string name, Transform parent)
    {
        GetRewardAnim anim = Add<GetRewardAnim>(name, parent);
        // The target text starts inactive.
        anim.targetText = Txt(name + "Text", anim.transform, false).transform;
        return anim;
    }

    // A target prop: small ones (melons, pumpkins, eggs) break on a collision and splat the screen, big ones
    // break on entering their trigger.
    static void Prop(Transform items, string kind, bool big, Vector3 at, HitEvents splats)
    {
        GameObject prop = Obj(kind, items);
        prop.transform.position = at;
        prop.AddComponent<Item_Name>();
        BoxCollider box = prop.AddComponent<BoxCollider>();
        // Each box measures 2 on every side. Props are 5 apart on z and rows are 10 apart on x, so
        // no two boxes overlap.
        box.size = Vector3.one * 2f;
        // Only big props use a trigger; small ones keep a solid collider.
        box.isTrigger = big;
        if (big)
        {
            CrashItem crash = prop.AddComponent<CrashItem>();
            crash.itemName = kind;
            crash.arrow = Obj("Marker", prop.transform);
        }
        else
        {
            RoadDyItem road = prop.AddComponent<RoadDyItem>();
            road.itemName = kind;
            road.destoryTime = 3f;
            // Only small kinds reach this branch: xigua goes to WatermelonHit, dan to EggHit, and
            // nangua, the one other small kind, to PumkinHit.
            road.crashEvent.AddListener(kind == "xigua" ? splats.WatermelonHit : kind == "dan" ? splats.EggHit : splats.PumkinHit);
        }
    }

    /// <summary>
    /// The trigger box is added first, then the zone's component of type T.
    /// </summary>
    static void Zone<T>(string name, Vector3 at, Vector3 size) where T : Component
    {
        GameObject zone = Obj(name, null);
        zone.transform.position = at;
        Box(zone, Vector3.zero, size, true);
        zone.AddComponent<T>();
    }

    /// <summary>
    /// One control UI prefab and one cage are shared by every dinosaur. One Bus asset is made per
    /// key of the Car schema.
    /// </summary>
    static void RegisterPrefabs()
    {
        GameObject cage = Engine.Prefab("Cage");
        GameObject controls = Engine.Prefab("DinosaurUI");
        controls.AddComponent<DinosaurUI>().cameraButton = Btn("CameraButton", controls.transform, null);
        foreach (string car in Main.Sington().GetKeysBySchema("Car"))
        {
            Engine.AddAsset("Bus/" + car, Dinosaur(car, controls, cage));
        }
        GameObject plain = Level(false);
        GameObject chain = Level(true);
        // Every level from 1 to the number of LevelData keys is registered. All share the plain
        // prefab except ChainLevel. With 5 keys, Level2 gets the chain prefab and Levels 1, 3, 4
        // and 5 get the plain one; with no keys, nothing is registered.
        for (int n = 1; n <= Main.Sington().GetKeysBySchema("LevelData").Count; n++)
        {
            Engine.AddAsset("Level/Level" + n, n == ChainLevel ? chain : plain);
        }
        // The mission and free-mode levels are registered after the plain and chain ones.
        RegisterMissionLevels();
        RegisterFreeModeLevel();
    }

    // A level's mission steps: the dinosaur's spawn, then (in the chain level) a start tip, a tip and the level's end.
    static GameObject Level(bool chain)
    {
        GameObject level = Engine.Prefab("Level");
        DinosaurLoader loader = Node<DinosaurLoader>("DinosaurLoader", level);
        loader.position = Obj("SpawnPoint", loader.transform).transform;
        loader.position.gameObject.AddComponent<MeshRenderer>();
        // The position is set after parenting, so it is a world position: (0, 0.5, 0).
        loader.position.position = SpawnPoint;
        if (chain)
        {
            // DelayShowTip is made with Add, not Node, so it gets no nodeName.
            DelayShowTip start = Add<DelayShowTip>("DelayShowTip", level.transform);
            start.delayTime = 0.5f;
            start.tip = Ui.Text(start.transform, "StartTip", "Tap to start.").gameObject;
            TipNode tip = Node<TipNode>("TipNode", level);
            tip.tip = Ui.Text(tip.transform, "Tip", "Tap to go on.").gameObject;
            Node<SuccessNode>("SuccessNode", level);
        }
        return level;
    }

    static T Node<T>(string name, GameObject level) where T : MissionNode
    {
        // Each node's nodeName equals its object's name.
        T node = Add<T>(name, level.transform);
        node.nodeName = name;
        return node;
    }

    // The player's dinosaur: driven by DinosaursContral, a vehicle (DinosourMachineCon) with its camera
    // presets and control UI, named in the data by its PartyBus.
    static GameObject Dinosaur(string car, GameObject controls, GameObject cage)
    {
        GameObject dinosaur = Engine.Prefab(car);
        dinosaur.tag = "Player";
        // The layer number is the dinosaur value of the SRLayers enum.
        dinosaur.layer = (int)TypeSafe.SRLayers.dinosaur;
        CharacterController cc = dinosaur.AddComponent<CharacterController>();
        cc.radius = 1f;
        cc.height = 3f;
        dinosaur.AddComponent<Rigidbody>();
        DinosaursContral control = dinosaur.AddComponent<DinosaursContral>();
        control.cc = cc;
        control.animator = dinosaur.AddComponent<Animator>();
        dinosaur.AddComponent<PartyBus>().CarName = car;
        DinosourMachineCon machine = dinosaur.AddComponent<DinosourMachineCon>();
        machine.dinosaursControl = control;
        machine.dinosaurGrowth = dinosaur.AddComponent<DinosaurGrowth>();
        // These are the first three names of the follow camera's presets.
        machine.cameraList = new[] { "Dinosaur_Back", "Dinosaur_BackFar", "Dinosaur_Top" };
        machine.contrlUIPrefab = controls;
        machine.cagePrefab = cage;
        machine.sit = Add<DinosourSit>("Sit", dinosaur.transform);
        machine.driver = Obj("Driver", dinosaur.transform);
        machine.ModeParticleSystem_Happy = Add<ParticleSystem>("Happy", dinosaur.transform);
        return dinosaur;
    }

    static GameObject Obj(string name, Transform parent, bool active = true)
    {
        // With no parent given, objects go under the scene holder. SetActive then applies the
        // requested state.
        GameObject go = Ui.Add(parent != null ? parent : scene, name);
        go.SetActive(active);
        return go;
    }

    static T Add<T>(string name, Transform parent, bool active = true) where T : Component
        => Obj(name, parent, active).AddComponent<T>();

    static Text Txt(string name, Transform parent, bool active = true) => Add<Text>(name, parent, active);

    static Button Btn(string name, Transform parent, UnityAction onClick)
    {
        // A null action adds no listener, leaving the button inert.
        Button button = Add<Button>(name, parent);
        if (onClick != null)
        {
            button.onClick.AddListener(onClick);
        }
        return button;
    }

    static GameObject Tweened(string name, Transform parent, string tweenId, bool startHidden)
        => Ui.Tween(Obj(name, parent), tweenId, startHidden);
}
