// The Cover scene as Unity loads it: the map tiles and level list, the menu buttons (back, settings,
// shop, daily, special offer, remove ads, first-purchase offer, more games, rate, social, light), the
// reward objects, and the prefabs the menus load by path (widgets, the info window).
using BRAVONIA.UI;
using milaTor.FirstPurchase;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
    /// <summary>
    /// Runs CoverPrefabs first, so the assets it registers already exist while the canvas tree
    /// below is built. The sun light is created outside the canvas and kept for the Light button.
    /// </summary>
    static partial void BuildCover()
    {
        CoverPrefabs();
        GameObject sun = new GameObject("Directional light");
        sun.AddComponent<Light>();
        // Built inactive and woken at the end, as Unity wakes a loaded scene with its fields set.
        GameObject canvas = new GameObject("Canvas");
        canvas.SetActive(false);
        canvas.AddComponent<Canvas>();
        // c is the parent of every menu object below. Each Ui helper attaches its new object to
        // the transform passed in.
        Transform c = canvas.transform;
        Ui.Add<WidgetManager>(c, "Widgets");
        Ui.Add<FinalPosition>(c, "MoneyCounter");
        Ui.Add(c, "BuyPosition1");
        Ui.Add(c, "BuyPosition2");

        // MapTile appends the tile number to each child name, so the two tiles under MapSelect get
        // distinct names (Map1, Map2).
        Transform maps = Ui.Add<SceneSelectW>(c, "MapSelect").transform;
        MapTile(maps, 1);
        MapTile(maps, 2);
        LevelPanel levels = Ui.Add<LevelPanel>(c, "LevelList");
        // The panel's content is the tweened LevelSelect child, not the panel itself. The icon
        // template is built once here and assigned as levelIcon.
        levels.content = Ui.Tween(Ui.Add(levels.transform, "LevelSelect"), "LevelSelect", true).transform;
        levels.levelIcon = LevelIconPrefab();
        // The Back button's SceneSelectControl is given the same LevelPanel instance built above.
        Ui.Button<SceneSelectControl>(c, "Back", "OnBack").levelPanel = levels;

        Ui.Button<SettingBtn>(c, "Setting", "settingClick").gameObject.AddComponent<ButtonSoundOnClick>();
        Ui.Button<ShopBtn>(c, "Shop", "shopClick");
        DailyBtn daily = Ui.Button<DailyBtn>(c, "Daily", "DailyClick");
        // The ThreeStateButton added to the Daily button takes that button's own Image, found with
        // GetComponent on the same object.
        daily.gameObject.AddComponent<ThreeStateButton>().image = daily.GetComponent<Image>();

        // Special offer: the button (hidden while waiting) and its panel.
        GameObject offerButton = Ui.Tween(Ui.Add(c, "SpecialOfferBtn"), "specialofferbtn", false);
        // SpecialOffer is a child of the tweened SpecialOfferBtn object. So OfferTime sits under
        // the inner button, while OfferWait sits beside it under offerButton.
        SpecialOfferTime offerTime = Ui.Button<SpecialOfferTime>(offerButton.transform, "SpecialOffer", "OnShow");
        offerTime.remainTime = Ui.Text(offerTime.transform, "OfferTime");
        offerTime.remainShowTime = Ui.Text(offerButton.transform, "OfferWait");
        Transform offerPanel = Ui.Tween(Ui.Add(c, "SpecialPanel"), "SpecialPanel", true).transform;
        SpecialOffer offer = Ui.Button<SpecialOffer>(offerPanel, "OfferBuy", "ClickBuy");
        offer.key = "specialoffer";
        offer.AddCoin = 20000;
        // One SpecialOfferTime holds texts in two places: remainTime on the button, remainTime2
        // inside the panel.
        offerTime.remainTime2 = Ui.Text(offerPanel, "OfferTime2");
        // The panel's close button calls OnClose on the timer component, not on the SpecialOffer
        // buy component.
        Ui.Button(offerPanel, "OfferClose", offerTime, "OnClose");

        // Remove ads: the shop entry, the button over the interstitial, and the purchase panel.
        Ui.Add<Image>(c, "RemoveAd").gameObject.AddComponent<RemoveAdButton>();
        Ui.Button<open_RemoveAdPanel>(c, "OpenRemoveAd", "onClick");
        Transform removeAdPanel = Ui.Tween(Ui.Add(c, "RemoveAdPanel"), "RemoveAdPanel", true).transform;
        // The buy object gets an Image and then UsdRemoveADButton. The close button below calls
        // Close on that same component.
        UsdRemoveADButton removeAd = Ui.Add<Image>(removeAdPanel, "BuyRemoveAd").gameObject.AddComponent<UsdRemoveADButton>();
        Ui.Button(removeAdPanel, "RemoveAdClose", removeAd, "Close");

        // First-purchase offer: a map item and an outlet car item.
        GameObject firstPurchase = Ui.Add(c, "FirstPurchasePanel");
        firstPurchase.AddComponent<FirstPurchaseSingleton>();
        // The singleton and the control share the panel object. Each OfferItem child is handed
        // this control as its firstPurchaseControl.
        FirstPurchaseControl control = firstPurchase.AddComponent<FirstPurchaseControl>();
        // Only the car item, number 1, passes outlet true. That sets isOutletPanel and adds a
        // ButtonScaleTween, which the map item, number 2, does not get.
        OfferItem(control, "OfferMap2", FirstPurchaseButtonStateCheck.PurchaseType.Map, 2, false);
        OfferItem(control, "OfferCar1", FirstPurchaseButtonStateCheck.PurchaseType.Car, 1, true);

        // This single NewSDKShow is the click target of both MoreGames and RateUs.
        NewSDKShow sdk = Ui.Add<NewSDKShow>(c, "SDK");
        Button moreGames = Ui.Button(c, "MoreGames", sdk, "showMoreGame");
        MoreGameAnimation shake = moreGames.gameObject.AddComponent<MoreGameAnimation>();
        shake.hasObject = Ui.Add(moreGames.transform, "Promote");
        shake.noObject = Ui.Add(moreGames.transform, "NoPromote");
        // Yo is created under Promote, the object stored as hasObject, not under the button root.
        shake.yoAnimation = Ui.Add<UiAnimation>(shake.hasObject.transform, "Yo");
        shake.timeDuration = 3f;
        Button rate = Ui.Button(c, "RateUs", sdk, "showRateHandle");
        MasterAudioPlaySound rateSound = rate.gameObject.AddComponent<MasterAudioPlaySound>();
        rateSound.audioGroupName = "Menu_Click01";
        // RateUs carries two targets: showRateHandle on the SDK object and PlaySound on its own
        // MasterAudioPlaySound with group Menu_Click01.
        Ui.Call(rate.gameObject, rateSound, "PlaySound");
        Toggle social = Ui.Add<Toggle>(c, "Social");
        Ui.Call(social.gameObject, social.gameObject.AddComponent<openOrclose>(), "Click");
        Ui.Tween(Ui.Add(c, "SocialButton"), "SocialButton", true);
        LightButton light = Ui.Button<LightButton>(c, "Light", "Click");
        // freash is the LightOn child of the button. light is the sun object created at the top of
        // BuildCover.
        light.freash = Ui.Add(light.transform, "LightOn").transform;
        light.light = sun;

        // Rewards: the "+N" coin text that flies to the money counter, UI particles, coin fly paths.
        GameObject rewards = Rewards(c, "Rewards").gameObject;
        // Rewards returns the RewardResponses. Its object also takes the particles manager, so
        // both share one GameObject.
        UIParticlesManage particles = rewards.AddComponent<UIParticlesManage>();
        // Particle sets each UiAnimation's object inactive before returning it.
        particles.congratulationParticle = Particle(rewards.transform, "WinParticle");
        particles.starParticle = Particle(rewards.transform, "StarParticle");
        // The spline sits on CoinPath, nested under a FlyPaths object named CoinPaths.
        BezierSpline path = Ui.Add<BezierSpline>(Ui.Add<FlyPaths>(rewards.transform, "CoinPaths").transform, "CoinPath");
        // Four points in order: (0,0), (0,200), (200,300), (300,400) in x and y, all with z 0.
        path.points = new[] { Vector3.zero, new Vector3(0f, 200f, 0f), new Vector3(200f, 300f, 0f), new Vector3(300f, 400f, 0f) };

        // L24: the screen resolution set for the design size, the UI root scaled to the screen.
        canvas.AddComponent<SetScreen>();
        GameObject root = Ui.Add(c, "UIRoot");
        // A RectTransform is added to UIRoot before the resolution manager.
        root.AddComponent<RectTransform>();
        root.AddComponent<ScreenResolutionManager>();

        canvas.SetActive(true);
    }

    /// <summary>A RewardResponses with its "+N" coin text (CashAnim) that flies to the money counter.</summary>
    public static RewardResponses Rewards(Transform parent, string name)
    {
        RewardResponses response = Ui.Add<RewardResponses>(parent, name);
        // The cash text is made inside CashAnim. The same Text's transform then becomes
        // cash.targetText, so the animation targets a child of itself.
        GetRewardAnim cash = Ui.Add<GetRewardAnim>(response.transform, "CashAnim");
        response.cashAnim = cash.gameObject;
        response.cashAnimText = Ui.Text(cash.transform, "CashText");
        cash.targetText = response.cashAnimText.transform;
        return response;
    }

    /// <summary>
    /// For n = 2 the children are Map2, MapName2, View2, Lock2, Outline2, TapToEnter2, Buy2 with
    /// Price2, BuyCoin2 with CoinPrice2, and BuyUsd2 with UsdPrice2.
    /// </summary>
    static void MapTile(Transform parent, int n)
    {
        SceneButton tile = Ui.Button<SceneButton>(parent, "Map" + n, "OnClick");
        Transform t = tile.transform;
        tile.mapNumber = n;
        tile.sceneName = Ui.Text(t, "MapName" + n);
        tile.view = Ui.Add<Image>(t, "View" + n);
        tile.lockImage = Ui.Add<Image>(t, "Lock" + n);
        tile.outLine = Ui.Add<Image>(t, "Outline" + n);
        tile.tapToEnter = Ui.Add(t, "TapToEnter" + n);
        // Buy is a plain object holding a price text. BuyCoin calls OnBuy, and BuyUsd calls
        // OnBuyByRealMoney and is stored in WatchADsReward.
        tile.buyButton = Ui.Add(t, "Buy" + n);
        tile.needCoin = Ui.Text(tile.buyButton.transform, "Price" + n);
        tile.buyButton2 = Ui.Button(t, "BuyCoin" + n, tile, "OnBuy").gameObject;
        tile.needCoin2 = Ui.Text(tile.buyButton2.transform, "CoinPrice" + n);
        tile.WatchADsReward = Ui.Button(t, "BuyUsd" + n, tile, "OnBuyByRealMoney").gameObject;
        tile.needMoney = Ui.Text(tile.WatchADsReward.transform, "UsdPrice" + n);
    }

    static LevelIcon LevelIconPrefab()
    {
        // The icon is made with Engine.Prefab and returned to BuildCover, which assigns it as the
        // level panel's levelIcon. Its click calls the icon's own OnClick.
        GameObject prefab = Engine.Prefab("LevelIcon");
        prefab.AddComponent<Image>();
        prefab.AddComponent<Button>();
        LevelIcon icon = prefab.AddComponent<LevelIcon>();
        Ui.Call(prefab, icon, "OnClick");
        Transform t = prefab.transform;
        icon.levelText = Ui.Text(t, "Number");
        icon.levelText2 = Ui.Text(t, "NumberShadow");
        icon.lockimage = Ui.Add(t, "Lock");
        icon.star = Ui.Add<Image>(t, "StarBar");
        Transform bar = icon.star.transform;
        // Star1 to Star3 are children of StarBar, the object stored as star, not of the icon root.
        icon.stars = new[] { Ui.Add<Image>(bar, "Star1"), Ui.Add<Image>(bar, "Star2"), Ui.Add<Image>(bar, "Star3") };
        icon.ItemImage = Ui.Add<Image>(t, "Item");
        icon.numText = new Text[6];
        // Six goal texts, Goal0 to Goal5, fill numText slots 0 to 5 in order.
        for (int i = 0; i < 6; i++) icon.numText[i] = Ui.Text(t, "Goal" + i);
        return icon;
    }

    static void OfferItem(FirstPurchaseControl control, string name, FirstPurchaseButtonStateCheck.PurchaseType type, int number, bool outlet)
    {
        GameObject go = Ui.Add(control.transform, name);
        go.AddComponent<Image>();
        go.AddComponent<Button>();
        // Each item object carries Image, Button, the state check and the FirstPurchaseItem. The
        // click calls Buy on the item.
        FirstPurchaseButtonStateCheck item = go.AddComponent<FirstPurchaseButtonStateCheck>();
        item.firstPurchaseControl = control;
        item.type = type;
        item.number = number;
        FirstPurchaseItem offer = go.AddComponent<FirstPurchaseItem>();
        offer.isOutletPanel = outlet;
        Ui.Call(go, offer, "Buy");
        if (outlet) item.gameObject.AddComponent<ButtonScaleTween>();
        Ui.Add(item.transform, "BuyButton");
        Ui.Add(item.transform, "Special");
        // Only mask starts inactive; BuyButton and Special stay active.
        Ui.Add(item.transform, "mask").SetActive(false);
    }

    static UiAnimation Particle(Transform parent, string name)
    {
        UiAnimation particle = Ui.Add<UiAnimation>(parent, name);
        particle.gameObject.SetActive(false);
        return particle;
    }

    /// <summary>The prefabs the menus load by path: the widgets ("Widget/&lt;name&gt;") and the info window.</summary>
    static void CoverPrefabs()
    {
        // Each panel is built on a prefab and then registered with Engine.AddAsset. The widgets
        // use the key "Widget/" plus the prefab name, while the info window uses plain
        // "InfoWindow".
        GameObject settings = Engine.Prefab("SettingPanel");
        Ui.Button(settings.transform, "SettingClose", settings.AddComponent<SettingPanel>(), "settingClick");
        Engine.AddAsset("Widget/SettingPanel", settings);

        // The prefab name and the asset key both use ShopPanle as written, so the two must stay
        // identical.
        GameObject shopPanel = Engine.Prefab("ShopPanle");
        Shop shop = shopPanel.AddComponent<Shop>();
        // The two arrays are parallel. For example, i = 2 makes Pack3 with key coin3, sprite
        // Icon/cash3, price 4.99 and 7000 coins. The loop bound is prices.Length, so coins needs
        // at least as many entries.
        float[] prices = { 0.99f, 1.99f, 4.99f, 9.99f, 19.99f, 49.99f };
        int[] coins = { 1000, 2500, 7000, 15000, 35000, 100000 };
        for (int i = 0; i < prices.Length; i++)
        {
            BuyCashButton pack = Ui.Button<BuyCashButton>(shopPanel.transform, "Pack" + (i + 1), "ClickBuy");
            pack.icon = Ui.Add<Image>(pack.transform, "Icon");
            pack.hotImage = Ui.Add<Image>(pack.transform, "Hot");
            pack.priceText = Ui.Text(pack.transform, "Price");
            pack.coinText = Ui.Text(pack.transform, "Coins");
            // The five shop lists get one entry per pack in the same order, so index i across all
            // of them describes one pack.
            shop.cashButtons.Add(pack);
            shop.cashButtonsIcons.Add(Resources.Load<Sprite>("Icon/cash" + (i + 1)));
            shop.itemsPurchaseKey.Add("coin" + (i + 1));
            shop.itemsPurchasePrice.Add(prices[i]);
            shop.itemsAddCoinCount.Add(coins[i]);
        }
        // FillInfos runs only after the loop, when every list holds all six entries.
        shop.FillInfos(); // the editor command that set the packs up
        Ui.Tween(Ui.Button<CloseShop>(shopPanel.transform, "ShopClose", "closeShop").gameObject, "shopclose", false);
        // ShopClose calls closeShop on its own CloseShop component, while ShopBack calls Back on
        // the Shop.
        Ui.Button(shopPanel.transform, "ShopBack", shop, "Back");
        Engine.AddAsset("Widget/ShopPanle", shopPanel);

        GameObject daily = Engine.Prefab("DailyPanel");
        // The fifth argument passes "100" to gainCoin.
        Button claim = Ui.Button(daily.transform, "Claim", daily.AddComponent<DailyPanel>(), "gainCoin", "100");
        Ui.Call(claim.gameObject, claim.gameObject.AddComponent<CloseShop>(), "closeShop"); // pops the panel
        Engine.AddAsset("Widget/DailyPanel", daily);

        GameObject tip = Engine.Prefab("RemoveAdTipPanel");
        RemoveAdTipW tipW = tip.AddComponent<RemoveAdTipW>();
        // Ui.Tween returns the Congratulation object, so the UiAnimation is added to the tweened
        // object itself.
        tipW.uiAnimation = Ui.Tween(Ui.Add(tip.transform, "Congratulation"), "Congratulation", false).AddComponent<UiAnimation>();
        GetRewardAnim reward = Ui.Add<GetRewardAnim>(tip.transform, "RemoveAdReward");
        Text plus = Ui.Text(reward.transform, "RemoveAdRewardText", "+60000");
        // The "+60000" text starts inactive and is the reward animation's target. anims holds only
        // this one animation.
        plus.gameObject.SetActive(false);
        reward.targetText = plus.transform;
        tipW.anims = new[] { reward };
        Engine.AddAsset("Widget/RemoveAdTipPanel", tip);

        GameObject items = Engine.Prefab("ItemsTipPanel"); // the first-purchase reward's tip
        ItemsTipW itemsTip = items.AddComponent<ItemsTipW>();
        itemsTip.uiAnimation = Ui.Tween(Ui.Add(items.transform, "Congratulation"), "Congratulation", false).AddComponent<UiAnimation>();
        // icons holds a single GiftIcon image.
        itemsTip.icons = new[] { Ui.Add<Image>(items.transform, "GiftIcon") };
        itemsTip.priceText = Ui.Text(items.transform, "GiftPrice");
        Engine.AddAsset("Widget/ItemsTipPanel", items);

        GameObject info = Engine.Prefab("InfoWindow");
        InfoWindowsCtrl window = info.AddComponent<InfoWindowsCtrl>();
        window.infoText = Ui.Text(info.transform, "InfoText");
        Ui.Button(info.transform, "Yes", window, "OnYes");
        // The Yes button is not stored. Only the No button's object is kept, as noButton.
        window.noButton = Ui.Button(info.transform, "No", window, "OnNo").gameObject;
        Engine.AddAsset("InfoWindow", info);
    }
}
