// The Garage scene as Unity loads it: the garage with its tabs (cars, paint, upgrade, intimacy), buy and
// upgrade buttons, stat bars, the car and paint scrollers, the top bar, Play and Back, the level list,
// the free-mode popup and an animal (it wanders, seeks its food, flees the dinosaur); the dinosaur
// models it loads from "ShowBus/<toshow>".
using EnhancedUI.EnhancedScroller;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
    /// <summary>
    /// The canvas and every child are built while the canvas is inactive, and all references are
    /// wired in that state. Unity defers Awake and OnEnable on an inactive hierarchy, so Garage and
    /// the controls first run when the canvas is activated at the end, with every field already
    /// set. Only the animal and BusSpace live outside the canvas.
    /// </summary>
    static partial void BuildGarage()
    {
        CoverPrefabs(); // the shop widget and the info window
        GaragePrefabs();
        // The same object is given to the animal as its flee target and to Garage as busSpace, so
        // the animal keeps away from whatever sits at that transform.
        GameObject busSpace = new GameObject("BusSpace");
        GarageAnimal(busSpace);
        GameObject canvas = new GameObject("Canvas");
        // Activating the canvas before the assignments below would let Garage and its controls
        // wake up with unset references.
        canvas.SetActive(false);
        canvas.AddComponent<Canvas>();
        Transform c = canvas.transform;
        Ui.Add<WidgetManager>(c, "Widgets");
        Garage g = Ui.Add<Garage>(c, "Garage");
        g.busSpace = busSpace.transform;

        // The tabs, each with its banner.
        Tab(c, "CarsButton", g, "carsClick").isCarsButton = true;
        Ui.Tween(Ui.Add(c, "CarsHint"), "carsbutton", false);
        Tab(c, "PaintButton", g, "PaintClick");
        Tab(c, "UpgradeButton", g, "UpagradeClick");
        Tab(c, "IntimacyButton", g, "IntimacyClick");
        // Each banner's transform becomes the parent of its tab's content below, so the banner and
        // its content share one hierarchy.
        Transform cars = Ui.Tween(Ui.Add(c, "CarBanner"), "CarBanner", true).transform;
        Transform paint = Ui.Tween(Ui.Add(c, "PaintBanner"), "PaintBanner", true).transform;
        Transform upgrade = Ui.Tween(Ui.Add(c, "UpgradeBanner"), "UpgradeBanner", true).transform;
        Transform intimacy = Ui.Tween(Ui.Add(c, "IntimacyBanner"), "IntimacyBanner", true).transform;

        // Cars: the scroller, arrows, stat bars and the lock with the ways to buy.
        BuyCarControl carControl = Ui.Add<BuyCarControl>(cars, "CarControl");
        // The control and Garage point at each other, and they share one scroller: buyCarScroller
        // and carControl.scroller are the same EnhancedScroller instance.
        carControl.garage = g;
        carControl.scroller = Scroller(cars, "CarScroller");
        carControl.cellPrefab = CarCellPrefab();
        g.CarControl = carControl;
        g.buyCarScroller = carControl.scroller;
        g.leftButton = Ui.Button(cars, "Left", g, "OnLeft").gameObject;
        g.rightButton = Ui.Button(cars, "Right", g, "OnRight").gameObject;
        // The cars tab keeps its own set of bars; the upgrade tab gets a second set, with the
        // suffix 1, further down.
        g.speedLevel = Ui.Add<Image>(cars, "Speed");
        g.speedMaxLevel = Ui.Add<Image>(cars, "SpeedMax");
        g.handlLevel = Ui.Add<Image>(cars, "Handling");
        g.handlMaxLevel = Ui.Add<Image>(cars, "HandlingMax");
        g.level = Ui.Add<Image>(cars, "Level");
        Transform carLock = Ui.Tween(Ui.Add(cars, "CarLock"), "CarLock", true).transform;
        g.unlockAnimate = carLock.gameObject.AddComponent<UnlockAnimate>();
        g.cashBuyCarButton = Ui.Button(carLock, "BuyCash", g, "BuyCar");
        // The price text is a child of the cash button, so it is shown and hidden with that
        // button.
        g.carNeedMoney = Ui.Text(g.cashBuyCarButton.transform, "CarPrice");
        g.realMoneyBuyCarButton = Ui.Button(carLock, "BuyUsd", g, "OnRealMoneyBuy");
        g.realMoneyBuyCarText = Ui.Text(g.realMoneyBuyCarButton.transform, "CarUsdPrice");
        g.claimCarButton = Ui.Button(carLock, "ClaimCar", g, "OnGiftCarClaim");
        // The watch-ad button is put together by hand: an Image, a Button with no listener added
        // here, and a RewardWatchAdButton. Garage keeps both the Button and the reward component.
        GameObject watchAd = Ui.Add(carLock, "WatchAd");
        watchAd.AddComponent<Image>();
        g.watchadButton = watchAd.AddComponent<Button>();
        g.watchadcar = watchAd.AddComponent<RewardWatchAdButton>();
        Ui.Tween(Ui.Add(carLock, "OnlyMoney"), "OnlyMoney", true);

        // Paint: the paint scroller of the shown dinosaur.
        PaintItemControl paintControl = Ui.Add<PaintItemControl>(paint, "PaintControl");
        paintControl.garage = g;
        paintControl.scroller = Scroller(paint, "PaintScroller");
        paintControl.cellPrefab = PaintCellPrefab();
        g.paintItemControl = paintControl;
        g.paintScroller = paintControl.scroller;

        // Upgrade: the cash upgrade (hidden at the top level), the full upgrade, the bars again.
        Button up = Ui.Button(Ui.Tween(Ui.Add(upgrade, "UpgradeTween"), "UpgradeButton", false).transform, "Upgrade", g, "OnClickUpdate");
        g.upDateNeedMoney = Ui.Text(up.transform, "UpgradePrice");
        // The FullUpgrade button is made first; its transform then becomes the parent of the price
        // text stored in fullDateNeedMoney.
        g.fullDateNeedMoney = Ui.Text(Ui.Button(upgrade, "FullUpgrade", g, "OnFullUpdate").transform, "FullUpgradePrice");
        g.speedLevel1 = Ui.Add<Image>(upgrade, "Speed1");
        g.speedMaxLevel1 = Ui.Add<Image>(upgrade, "SpeedMax1");
        g.handlLevel1 = Ui.Add<Image>(upgrade, "Handling1");
        g.handlMaxLevel1 = Ui.Add<Image>(upgrade, "HandlingMax1");

        IntimacyList intimacyList = Ui.Add<IntimacyList>(intimacy, "IntimacyList");
        // Eight entries, Intimacy1 to Intimacy8, are added in order, so list index 0 is Intimacy1.
        // This matches the eight models registered in GaragePrefabs.
        for (int i = 1; i <= 8; i++) intimacyList.dinosaurs.Add(Ui.Add(intimacyList.transform, "Intimacy" + i));

        // The top bar's first-purchase button, Play, Back and the level list.
        TopBarW topBar = Ui.Add<TopBarW>(c, "TopBar");
        // The click goes to the top bar's method by its exact name. The ThreeStateButton then
        // takes the Image already on the same object; GetComponent would return null if there were
        // none.
        ThreeStateButton gift = Ui.Button(topBar.transform, "FirstPurchase", topBar, "OnFirstPuechaseClick").gameObject.AddComponent<ThreeStateButton>();
        gift.image = gift.GetComponent<Image>();
        topBar.firstPurchaseButton = gift;
        // One ThreeStateButton instance is shared by the top bar and Garage.
        g.firstBuyGift = gift;
        Ui.Button(c, "Play", g, "Play");
        Ui.Button(c, "Back", g, "OnBack");
        LevelPanel levels = Ui.Add<LevelPanel>(c, "LevelList");
        levels.content = Ui.Tween(Ui.Add(levels.transform, "LevelSelect"), "LevelSelect", true).transform;
        levels.levelIcon = LevelIconPrefab();
        g.levelPanel = levels;

        // Free mode: its entry (locked or not) and the unlock popup.
        Transform panel = Ui.Tween(Ui.Add(c, "FreeModePanel"), "FreeModePanel", true).transform;
        FreeModePopPanel freeMode = panel.gameObject.AddComponent<FreeModePopPanel>();
        // The lock button is a child of the canvas, not of the panel, so it stays visible while
        // the panel is hidden. Its click calls Show with "true" on the panel's UITweenItem, which
        // GetComponent must find on the panel.
        freeMode.LockFreemodeImage = Ui.Button(c, "FreeModeLock", panel.GetComponent<UITweenItem>(), "Show", "true").gameObject;
        freeMode.nomalFreemodeImage = Ui.Button(c, "FreeMode", freeMode, "EnterFreeMode").gameObject;
        // One Text object fills both fields. The value passed is freeModePrice as it stands before
        // FreeModePopPanel's Awake runs, because the canvas is still inactive.
        freeMode.priceText = freeMode.freeModeFriceText = Ui.Text(panel, "FreeModePrice", freeMode.freeModePrice);
        Ui.Button(panel, "FreeModeBuy", freeMode, "OnRealMoneyBuy");
        freeMode.watchadUnlock = Ui.Add<Image>(panel, "FreeModeAd").gameObject.AddComponent<RewardWatchAdButton>();
        Ui.Button(panel, "FreeModeClose", freeMode, "HideFreePanel");

        // From here on, Awake and OnEnable run for everything under the canvas.
        canvas.SetActive(true);
    }

    /// <summary>
    /// The tab's button Image becomes bg, and a child Image named Label becomes text. Both are
    /// Images, not Text.
    /// </summary>
    static GarageButtonStateCtrl Tab(Transform parent, string name, Garage garage, string method)
    {
        GarageButtonStateCtrl tab = Ui.Button(parent, name, garage, method).gameObject.AddComponent<GarageButtonStateCtrl>();
        tab.bg = tab.GetComponent<Image>();
        tab.text = Ui.Add<Image>(tab.transform, "Label");
        return tab;
    }

    /// <summary>
    /// Both scrollers built here move horizontally and snap to a cell.
    /// </summary>
    static EnhancedScroller Scroller(Transform parent, string name)
    {
        EnhancedScroller scroller = Ui.Add(parent, name).AddComponent<EnhancedScroller>();
        scroller.scrollDirection = EnhancedScroller.ScrollDirectionEnum.Horizontal;
        scroller.snapping = true;
        return scroller;
    }

    /// <summary>
    /// The cell identifier "car" keeps these cells in a recycling pool separate from the "paint"
    /// cells of the other scroller.
    /// </summary>
    static ItemBuyButton CarCellPrefab()
    {
        GameObject prefab = Engine.Prefab("CarCell");
        prefab.AddComponent<Image>();
        prefab.AddComponent<Button>();
        ItemBuyButton cell = prefab.AddComponent<ItemBuyButton>();
        cell.cellIdentifier = "car";
        Ui.Call(prefab, cell, "OnClick");
        return cell;
    }

    static CarItemsView PaintCellPrefab()
    {
        GameObject prefab = Engine.Prefab("PaintCell");
        prefab.AddComponent<Image>();
        prefab.AddComponent<Button>();
        CarItemsView cell = prefab.AddComponent<CarItemsView>();
        cell.cellIdentifier = "paint";
        // The lock is a child of the cell, so each recycled paint cell carries its own lock
        // object.
        cell.lockImage = Ui.Add(prefab.transform, "PaintLock");
        Ui.Call(prefab, cell, "OnClick");
        return cell;
    }

    /// <summary>An animal of the garage yard: it idles (its idle clips) or walks (steering): it wanders, goes to
    /// its food and keeps away from the dinosaur.</summary>
    static void GarageAnimal(GameObject dinosaur)
    {
        // The animal stays inactive until the end of this method, so its AI and steering
        // components wake with their targets, model and idle state already set.
        GameObject animal = new GameObject("Animal");
        animal.SetActive(false);
        animal.transform.position = new Vector3(-5f, 0f, 0f);
        GarageAnimalAiContral ai = animal.AddComponent<GarageAnimalAiContral>();
        AILocomotion locomotion = animal.AddComponent<AILocomotion>();
        animal.AddComponent<SteeringForWander>();
        GameObject food = new GameObject("AnimalFood");
        // The animal starts at x −5 and its food at (5, 0, −10). Seeking the food therefore means
        // moving 10 along x and 10 back along z, while fleeing pulls it away from the BusSpace
        // object.
        food.transform.position = new Vector3(5f, 0f, -10f);
        animal.AddComponent<SteeringForSeek>().target = food;
        animal.AddComponent<SteeringForFlee>().target = dinosaur;
        locomotion.animal = Ui.Add(animal.transform, "AnimalModel");
        // Only the walk clip loops; the idle and eat clips keep their default wrap mode.
        Clips(locomotion.animal.AddComponent<Animation>(), "walk").wrapMode = WrapMode.Loop;
        AnimalAiIdle idle = Ui.Add<AnimalAiIdle>(animal.transform, "AnimalIdle");
        idle.aniObj = idle.gameObject.AddComponent<Animation>();
        // The idle list holds "idle" first and then "eat".
        idle.clips.Add(Clips(idle.aniObj, "idle"));
        idle.clips.Add(Clips(idle.aniObj, "eat"));
        idle.audio = idle.gameObject.AddComponent<AudioSource>();
        // The AI's idle state is the AnimalIdle child object, not the animal root.
        ai.idleState = idle.gameObject;
        animal.SetActive(true);
    }

    /// <summary>
    /// Builds a two-second clip, since its last keyframe is at time 2, that holds localPosition.y
    /// at 0. It is added under the same name it carries.
    /// </summary>
    static AnimationClip Clips(Animation animation, string name)
    {
        var clip = new AnimationClip { name = name };
        clip.SetCurve("", typeof(Transform), "localPosition.y", new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(2f, 0f)));
        animation.AddClip(clip, name);
        return clip;
    }

    /// <summary>The dinosaur models ("ShowBus/DinosaurN": idle variety, a happy particle, the painted body) and the first-purchase widget.</summary>
    static void GaragePrefabs()
    {
        // Eight models, Dinosaur1 to Dinosaur8, are registered under "ShowBus/DinosaurN". Each
        // PartyBus CarName uses the same "DinosaurN" string.
        for (int n = 1; n <= 8; n++)
        {
            GameObject model = Engine.Prefab("Dinosaur" + n);
            Animator animator = model.AddComponent<Animator>();
            // One Animator is shared by DinosaurAnimation and GarageDinosaur on the same model.
            model.AddComponent<DinosaurAnimation>().animator = animator;
            GarageDinosaur dinosaur = model.AddComponent<GarageDinosaur>();
            dinosaur.animator = animator;
            dinosaur.happyParticle = Ui.Add<ParticleSystem>(model.transform, "HappyParticle");
            model.AddComponent<PartyBus>().CarName = "Dinosaur" + n;
            Ui.Add<SkinnedMeshRenderer>(model.transform, "Body");
            Engine.AddAsset("ShowBus/Dinosaur" + n, model);
        }
        GameObject offer = Engine.Prefab("FirstPurchasePanel");
        offer.AddComponent<FirstPurchaseSingleton>();
        OfferItem(offer.AddComponent<FirstPurchaseControl>(), "OfferCar1", FirstPurchaseButtonStateCheck.PurchaseType.Car, 1, true);
        // FirstPurchaseSingleton and FirstPurchaseControl sit on the one panel object registered
        // under this path.
        Engine.AddAsset("Widget/FirstPurchasePanel", offer);
    }
}
