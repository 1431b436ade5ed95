/*
 * The Cover scene's menus are driven the way a player would use them. Each test starts the scene
 * through GameHost, taps objects by name with GameHost.Click, advances frames with Engine.Run, and
 * then checks component fields, the WidgetManager stack, the active scene, PlayerPrefs and
 * Engine.Log. State is shared through statics: the Main.Sington() user and game data,
 * WidgetManager.Instance, PlayerPrefs, and SDKManager.Instance().pays, which decides whether a
 * bill succeeds. Restart resets the engine and starts the Cover again, so any assertion made after
 * it checks what a reload keeps.
 */
using System;
using System.Linq;
using BRAVONIA.UI;
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// M1-M12: the Cover scene's menus as the host builds them, tapped and run frame by frame.
public class MenuTests : GameTest
{
    /// <summary>Starts the Cover; unless it is a new day the daily bonus was already seen today.</summary>
    static void Cover(bool newDay = false)
    {
        // Storing today's day of year under oldDailyDayNumber makes the Cover treat the daily
        // bonus as already seen. Without it the daily panel would open and sit on the widget
        // stack, which would break the stack-size checks in other tests.
        if (!newDay) PlayerPrefs.SetInt("oldDailyDayNumber", DateTime.Now.DayOfYear);
        GameHost.Start("Cover");
    }

    /// <summary>
    /// Game data and PlayerPrefs set before the reset are still visible afterwards. M2 and M11
    /// depend on this to check persistence.
    /// </summary>
    static void Restart(bool newDay = false)
    {
        Engine.Reset();
        Cover(newDay);
    }

    /// <summary>
    /// GameObject.Find only returns active objects, so the named object must be active when this is
    /// called.
    /// </summary>
    static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    static GDEUserDataData User => Main.Sington().GetUserData();
    static WidgetManager Widgets => WidgetManager.Instance;
    static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>
    /// The record returned here is the one the game itself reads and writes. Tests set isunlcok on
    /// it before starting the scene and read it back after a purchase.
    /// </summary>
    static GDESceneDataData Map(string key)
    {
        GDESceneDataData data;
        Main.Sington().GetGameDate().TryGetCustom(key, out data);
        return data;
    }

    [Fact]
    public void M1_TheFirstTapSelectsAMapTheSecondOpensItsLevelList()
    {
        Cover();
        SceneButton map1 = Get<SceneButton>("Map1"), map2 = Get<SceneButton>("Map2");
        // Map1 is priced in dollars and is already open, while Map2 costs 5000 coins and shows its
        // lock.
        Assert.Equal(("JUNGLE", "$0.99", false), (map1.sceneName.text, map1.needMoney.text, map1.lockImage.gameObject.activeSelf));
        Assert.Equal(("DESERT", "5000", true), (map2.sceneName.text, map2.needCoin2.text, map2.lockImage.gameObject.activeSelf));

        // Tapping Map2 and then Map1 moves the selection, so only one map is chosen at a time.
        GameHost.Click("Map2");
        GameHost.Click("Map1");
        Assert.False(map2.isChoosed);
        Assert.True(map1.isChoosed && map1.tapToEnter.activeSelf && map1.outLine.gameObject.activeSelf);

        // A second tap on the map that is already chosen opens its level list. The 0.5 s run lets
        // the panel's tween reach full scale.
        GameHost.Click("Map1");
        Engine.Run(0.5f);
        Assert.True(UnityEngine.Object.FindObjectOfType<LevelPanel>().isOpen);
        Assert.Equal(Vector3.one, GameObject.Find("LevelSelect").transform.localScale);
        // The first map's list holds twenty cells, ending at Level20.
        Assert.Equal(20, UnityEngine.Object.FindObjectsOfType<LevelIcon>().Length);
        Assert.NotNull(GameObject.Find("Level20"));
    }

    [Fact]
    public void M2_AMapUnlocksForCoinsNotForUnpaidMoney()
    {
        Cover();
        GameHost.Click("Map2");
        // Map2 costs 5000 coins, so tapping BuyCoin2 at the starting balance opens the
        // not-enough-cash prompt. Its Yes button swaps the prompt for the shop.
        GameHost.Click("BuyCoin2");
        Assert.StartsWith("Not enough cash!", Get<InfoWindowsCtrl>("InfoWindow(Clone)").infoText.text);
        GameHost.Click("Yes");
        Assert.NotNull(Widgets.GetWidget(WidgetName.ShopPanle));
        Assert.Null(GameObject.Find("InfoWindow(Clone)"));

        // SDKManager.pays is still false, so the dollar bill is logged as not paid and the map
        // stays locked.
        GameHost.Click("BuyUsd2");
        Assert.False(Map("scene2").isunlcok);
        Assert.Contains("SDK: bill scene2: not paid", Engine.Log);

        User.money = 5000; // an exact balance is enough
        GameHost.Click("BuyCoin2");
        Assert.True(Map("scene2").isunlcok);
        // The 5000 price is taken from 5000 coins, leaving 0, and the chosen scene becomes scene2.
        Assert.Equal((0, "scene2"), (User.money, User.nowScene));
        Assert.False(Get<SceneButton>("Map2").lockImage.gameObject.activeSelf);
        Restart();
        Assert.True(Map("scene2").isunlcok);
    }

    [Fact]
    public void M3_LevelCellsShowTheDataAndOnlyUnlockedOnesStart()
    {
        // Level 1 gets two stars and level 3 is unlocked while level 2 stays locked, so the taps
        // below can tell a locked cell from an open one.
        Main.Sington().GetNowLevelData(1).nowStars = 2;
        Main.Sington().GetNowLevelData(3).isunlcok = true;
        Cover();
        GameHost.Click("Map1");
        // The first tap selects the map and the second opens its list.
        GameHost.Click("Map1");
        Engine.Run(0.1f);
        LevelIcon one = Get<LevelIcon>("Level1"), two = Get<LevelIcon>("Level2");
        Assert.Equal(("1", false), (one.levelText.text, one.lockimage.activeSelf));
        Assert.Equal(new[] { true, true, false }, one.stars.Select(s => s.gameObject.activeSelf));
        Assert.Equal(new[] { "3", "3", "5", "5", "7", "7" }, one.numText.Select(t => t.text));
        Assert.True(two.islock && two.lockimage.activeSelf);
        Assert.All(two.stars, s => Assert.Equal(Vector3.zero, s.transform.lossyScale)); // under the hidden bar

        // Level2 is locked, so tapping it leaves the scene and nowlevel unchanged.
        GameHost.Click("Level2");
        Engine.Run(0.1f);
        Assert.Equal(("Cover", 1), (Scene, User.nowlevel));
        // Level3 was unlocked above, so tapping it loads ingame with nowlevel 3.
        GameHost.Click("Level3");
        Engine.Run(0.1f);
        Assert.Equal(("ingame", 3), (Scene, User.nowlevel));
    }

    [Fact]
    public void M3_TheListHoldsTheChosenMapsLevels()
    {
        Map("scene2").isunlcok = true;
        Cover();
        GameHost.Click("Map2");
        GameHost.Click("Map2");
        // Back closes the list. Map2 stays chosen, so a single further tap reopens the list.
        GameHost.Click("Back");
        Engine.Run(0.5f);
        GameHost.Click("Map2");
        Engine.Run(0.5f);
        // The second map's list holds levels 21 through 40, not 1 through 20.
        Assert.Equal(Enumerable.Range(21, 20), UnityEngine.Object.FindObjectsOfType<LevelIcon>().Select(i => i.level).OrderBy(l => l));
        // Level21 is locked even though its map has been unlocked.
        Assert.True(GameObject.Find("Level21").GetComponent<LevelIcon>().islock);
    }

    [Fact]
    public void M4_BackPopsThenClosesTheListThenLeaves()
    {
        Cover();
        GameHost.Click("Map1");
        GameHost.Click("Map1");
        GameHost.Click("Setting");
        // The first Back pops only the settings panel: the stack is empty but the level list stays
        // open.
        GameHost.Click("Back");
        Engine.Run(0.5f);
        Assert.Equal(0, Widgets.nowStackSize);
        Assert.True(UnityEngine.Object.FindObjectOfType<LevelPanel>().isOpen);
        // The second Back closes and removes the list, and a third Back leaves the Cover for the
        // Garage.
        GameHost.Click("Back");
        Engine.Run(0.5f);
        Assert.False(UnityEngine.Object.FindObjectOfType<LevelPanel>().isOpen);
        Assert.Null(GameObject.Find("LevelSelect"));
        GameHost.Click("Back");
        Engine.Run(0.1f);
        Assert.Equal("Garage", Scene);
    }

    [Fact]
    public void M5_TheSettingsButtonOpensAndClosesThePanel()
    {
        Cover();
        GameHost.Click("Setting");
        Assert.NotNull(Widgets.GetWidget(WidgetName.SettingPanel));
        Engine.Run(0.5f);
        // The special offer button is scaled to zero while the settings panel is open.
        Assert.Equal(Vector3.zero, GameObject.Find("SpecialOfferBtn").transform.localScale);
        // A second tap on the Setting button closes the panel again.
        GameHost.Click("Setting");
        Engine.Run(0.5f);
        Assert.Equal(0, Widgets.nowStackSize);
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<SettingPanel>());
        GameHost.Click("Setting");
        // SettingClose is a second way to close the panel.
        GameHost.Click("SettingClose");
        Assert.Null(Widgets.GetWidget(WidgetName.SettingPanel));
    }

    [Fact]
    public void M6_TheShopShowsItsPacksBuysUnpaidAndGoesBack()
    {
        // This is Cover() written out.
        PlayerPrefs.SetInt("oldDailyDayNumber", DateTime.Now.DayOfYear);
        GameHost.Start("Cover");
        GameHost.Click("Back"); // to the garage, through the loading scene
        Engine.Run(0.1f);
        // Two Right taps in the Garage move to the car whose BuyCash price is more than the
        // balance.
        GameHost.Click("Right");
        GameHost.Click("Right");
        GameHost.Click("BuyCash"); // too little cash: the prompt's yes opens the shop
        Engine.Run(0.3f);
        GameHost.Click("Yes");
        Engine.Run(0.3f);
        GameHost.Click("ShopBack");
        Engine.Run(2.5f);
        Assert.Equal("Cover", Scene);

        GameHost.Click("Shop");
        BuyCashButton pack = Get<BuyCashButton>("Pack1");
        Assert.Equal(("$0.99", "1000", false), (pack.priceText.text, pack.coinText.text, pack.hotImage.gameObject.activeSelf));
        Assert.True(Get<BuyCashButton>("Pack6").hotImage.gameObject.activeSelf);
        // Pack1 is billed while pays is false, so the balance stays at the same 1000 that the
        // unpaid purchases in M8 and M9 leave.
        GameHost.Click("Pack1");
        Assert.Equal(1000, User.money);
        SDKManager.Instance().pays = true;
        GameHost.Click("Pack2");
        // The paid Pack2 raises the balance from 1000 to 3500, a gain of 2500.
        Assert.Equal(3500, User.money);
        Engine.Run(7f); // the first purchase's reward tip comes and goes

        // The shop is still open, so this tap on Shop closes it.
        GameHost.Click("Shop");
        Assert.Equal(0, Widgets.nowStackSize);
        GameHost.Click("Shop");
        // When the shop is opened again and left by ShopBack, the game ends in the Garage.
        GameHost.Click("ShopBack");
        Engine.Run(0.1f);
        Assert.Equal("Garage", Scene);
    }

    [Fact]
    public void M7_TheDailyBonusOpensOnceADayAndClaimingAddsCoins()
    {
        // On a new day the daily panel opens by itself with its Daily tab chosen.
        Cover(newDay: true);
        Assert.NotNull(Widgets.GetWidget(WidgetName.DailyPanel));
        Assert.True(Get<ThreeStateButton>("Daily").choosed);
        GameHost.Click("Claim");
        // Claiming raises the balance to 1100.
        Assert.Equal(1100, User.money);
        Engine.Run(0.5f);
        Assert.Null(GameObject.Find("Claim")); // closed: no second claim

        // The claim stored today's day, so starting again on the same day opens no panel.
        Restart(newDay: true);
        Assert.Equal(0, Widgets.nowStackSize);
        // Tomorrow's day of year: day 100 becomes 101, and day 365 wraps to 1. Because it differs
        // from today, the panel opens again and the key is rewritten to today.
        PlayerPrefs.SetInt("oldDailyDayNumber", DateTime.Now.DayOfYear % 365 + 1);
        Restart(newDay: true);
        Assert.NotNull(Widgets.GetWidget(WidgetName.DailyPanel));
        Assert.Equal(DateTime.Now.DayOfYear, PlayerPrefs.GetInt("oldDailyDayNumber"));
    }

    /// <summary>
    /// The timestamp is the number of seconds since DateTime.MinValue, shifted by offset and
    /// written as a string. An offset of -1 marks a moment one second ago.
    /// </summary>
    static string Clock(double offset)
        => ((DateTime.Now - DateTime.MinValue).TotalSeconds + offset).ToString();

    [Fact]
    public void M8_TheSpecialOfferWaitsHiddenThenShowsWithACountdown()
    {
        Cover();
        Transform offer = GameObject.Find("SpecialOffer").transform;
        Assert.Equal(Vector3.zero, offer.localScale);
        Assert.Throws<ArgumentException>(() => GameHost.Click("SpecialOffer")); // hidden: no tap
        // While hidden, the offer shows its wait as 59:59.
        Assert.Equal("59:59", Get<Text>("OfferWait").text);

        // Moving lastRemainTime one second into the past makes the offer appear after the restart,
        // with a 29:59 countdown.
        PlayerPrefs.SetString("lastRemainTime", Clock(-1));
        Restart();
        Engine.Run(0.1f);
        offer = GameObject.Find("SpecialOffer").transform;
        Assert.Equal(Vector3.one, offer.localScale);
        Assert.Equal("29:59", Get<Text>("OfferTime").text);
        GameHost.Click("SpecialOffer");
        Engine.Run(0.5f);
        Assert.Equal(Vector3.one, GameObject.Find("SpecialPanel").transform.localScale);
        GameHost.Click("OfferBuy");
        // OfferBuy is unpaid here, so the balance stays at 1000.
        Assert.Equal(1000, User.money);

        // Moving futureTime_30min one second into the past ends the offer. Within 0.5 s the button
        // and panel shrink to zero, and the wait text reads 01:29:59.
        PlayerPrefs.SetString("futureTime_30min", Clock(-1));
        Engine.Run(0.5f);
        Assert.Equal(Vector3.zero, offer.localScale);
        Assert.Equal(Vector3.zero, GameObject.Find("SpecialPanel").transform.localScale);
        Assert.Equal("01:29:59", Get<Text>("OfferWait").text);
    }

    [Fact]
    public void M9_RemovingAdsUnpaidKeepsThemPaidShowsTheTip()
    {
        Cover();
        // RemoveAd opens the shop, and OpenRemoveAd then scales the remove-ad panel in.
        GameHost.Click("RemoveAd");
        Assert.NotNull(Widgets.GetWidget(WidgetName.ShopPanle));
        GameHost.Click("OpenRemoveAd");
        Engine.Run(0.5f);
        Assert.Equal(Vector3.one, GameObject.Find("RemoveAdPanel").transform.localScale);
        // An unpaid purchase leaves the interstitial flag set and the balance at 1000.
        GameHost.Click("BuyRemoveAd");
        Assert.True(SDKManager.Instance().isAdmobInterstitialOpen);
        Assert.Equal(1000, User.money);

        SDKManager.Instance().pays = true;
        GameHost.Click("BuyRemoveAd");
        Assert.False(SDKManager.Instance().isAdmobInterstitialOpen);
        // The paid purchase turns off interstitials and raises the balance by 60000, from 1000 to
        // 61000.
        Assert.Equal(61000, User.money);
        Assert.NotNull(Widgets.GetWidget(WidgetName.ItemsTipPanel)); // the first purchase's reward tip comes first
        // The reward tip closes within 7 s and hands over to the remove-ad tip. That tip closes
        // within 5 s and leaves the shop active.
        Engine.Run(7f);
        Assert.Null(Widgets.GetWidget(WidgetName.ItemsTipPanel));
        Assert.NotNull(Widgets.GetWidget(WidgetName.RemoveAdTipPanel));
        Engine.Run(5f);
        Assert.Null(Widgets.GetWidget(WidgetName.RemoveAdTipPanel));
        Assert.True(Widgets.GetWidget(WidgetName.ShopPanle).gameObject.activeSelf);
        Assert.Null(GameObject.Find("RemoveAdTipPanel(Clone)"));
        Assert.Null(GameObject.Find("OpenRemoveAd"));

        // After the scene reloads, the RemoveAd button is tinted away from white and tapping it
        // opens nothing.
        GameHost.Execute("scene Cover");
        Assert.NotEqual(Color.white, Get<Image>("RemoveAd").color);
        GameHost.Click("RemoveAd");
        Assert.Equal(0, Widgets.nowStackSize);
    }

    [Fact]
    public void M10_TheFirstPaidPurchaseUnlocksItsItemAndTheGiftOnceItemsThenShowSoldOut()
    {
        Cover();
        GameObject map = GameObject.Find("OfferMap2");
        // Before any purchase, both outlet items can be tapped.
        Assert.True(GameObject.Find("OfferCar1").GetComponent<Button>().enabled && map.GetComponent<Button>().enabled);
        GameHost.Click("OfferMap2");
        Assert.Contains("SDK: bill scene2: not paid", Engine.Log);
        Assert.False(Map("scene2").isunlcok);

        SDKManager.Instance().pays = true;
        // The first paid purchase unlocks scene2 and also the gift Dinosaur1, records
        // FirstPurchaseReward as 1, and shows the reward tip.
        GameHost.Click("OfferMap2");
        GDECarData gift;
        Main.Sington().GetGameDate().TryGetCustom("Dinosaur1", out gift);
        Assert.True(Map("scene2").isunlcok && gift.isunlcok);
        Assert.Equal(1, PlayerPrefs.GetInt("FirstPurchaseReward"));
        Assert.NotNull(Widgets.GetWidget(WidgetName.ItemsTipPanel));
        // The bought item is masked, loses its Special badge and stops taking taps.
        Assert.True(map.transform.Find("mask").gameObject.activeSelf);
        Assert.False(map.transform.Find("Special").gameObject.activeSelf || map.GetComponent<Button>().enabled);
        Engine.Run(7f);
        Assert.Equal(0, Widgets.nowStackSize);
        GameHost.Click("Shop");
        Engine.Run(0.3f);
        GameHost.Click("Pack1"); // a second purchase grants nothing more
        Assert.Null(Widgets.GetWidget(WidgetName.ItemsTipPanel));

        Restart(); // the outlet's sold-out car keeps no mask
        GameObject car = GameObject.Find("OfferCar1");
        Assert.False(car.transform.Find("BuyButton").gameObject.activeSelf || car.transform.Find("Special").gameObject.activeSelf);
        Assert.False(car.GetComponent<Button>().enabled || car.GetComponent<ButtonScaleTween>().enabled);
        Assert.False(car.transform.Find("mask").gameObject.activeSelf);
    }

    [Fact]
    public void M10_TheRewardTipClosesOnlyItselfNotAPanelOpenedAfterOrOverIt()
    {
        Cover();
        SDKManager.Instance().pays = true;
        GameHost.Click("OfferMap2");
        GameHost.Click("Setting"); // closes the tip early, opens the settings
        Engine.Run(7f);
        Assert.NotNull(Widgets.GetWidget(WidgetName.SettingPanel));

        // PlayerPrefs are cleared along with the reset, so FirstPurchaseReward is gone and the
        // first-purchase reward can fire again.
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        GameHost.Start("Garage");
        SDKManager.Instance().pays = true;
        GameHost.Click("Car4");
        GameHost.Click("BuyUsd");
        GameHost.Click("FirstPurchase"); // the offer opens over the tip
        Engine.Run(7f);
        Assert.Null(Widgets.GetWidget(WidgetName.ItemsTipPanel));
        Assert.True(Widgets.GetWidget(WidgetName.FirstPurchasePanel).gameObject.activeSelf);

        Engine.Reset(); // the remove-ad tip as well
        PlayerPrefs.DeleteAll();
        Cover();
        SDKManager.Instance().pays = true;
        GameHost.Click("RemoveAd");
        GameHost.Click("OpenRemoveAd");
        Engine.Run(0.5f);
        GameHost.Click("BuyRemoveAd");
        Engine.Run(7f);
        GameHost.Click("Setting"); // opens over the remove-ad tip
        Engine.Run(5f);
        Assert.Null(Widgets.GetWidget(WidgetName.RemoveAdTipPanel));
        Assert.True(Widgets.GetWidget(WidgetName.SettingPanel).gameObject.activeSelf);
    }

    [Fact]
    public void M11_SDKButtonsSocialToggleAndASavedLight()
    {
        Cover();
        // Both SDK buttons log their calls, and each tap plays the menu click sound.
        GameHost.Click("MoreGames");
        GameHost.Click("RateUs");
        Assert.Contains("SDK: more games", Engine.Log);
        Assert.Contains("SDK: rate page", Engine.Log);
        Assert.Contains("MasterAudio: PlaySound Menu_Click01", Engine.Log);
        var social = Get<UITweenItem>("SocialButton");
        // The Social button toggles the social panel's isShown flag.
        GameHost.Click("Social");
        Assert.True(social.isShown);
        GameHost.Click("Social");
        Assert.False(social.isShown);

        // Before the Light button is tapped, the scene has no directional light.
        Engine.Run(0.6f);
        Assert.False(GameObject.Find("Directional light"));
        // Tapping Light stores OpenLight as 1 and creates the light. After a restart the light is
        // back and LightOn is at full scale.
        GameHost.Click("Light");
        Assert.Equal(1, PlayerPrefs.GetInt("OpenLight"));
        Assert.True(GameObject.Find("Directional light"));
        Restart();
        Engine.Run(0.6f);
        Assert.True(GameObject.Find("Directional light"));
        Assert.Equal(Vector3.one, GameObject.Find("LightOn").transform.localScale);
    }

    [Fact]
    public void CoinsFlyAlongACoinPathAndTheCallbackRunsOnce()
    {
        Cover();
        GameObject coin = GameObject.Find("BuyPosition1");
        int arrived = 0;
        // Asking for two coins spawns two CoinFly objects. The callback runs once for the whole
        // batch, not once per coin.
        FlyingMoneyManage.GetSigleton().PlayAnim(coin, FlyPathType.Coin, 0.5f, 2, () => arrived++);
        CoinFly[] flying = UnityEngine.Object.FindObjectsOfType<CoinFly>();
        Assert.Equal(2, flying.Length);
        Engine.Run(0.25f);
        // Halfway through the flight the coins have left their starting point.
        Assert.NotEqual(coin.transform.position, flying[0].transform.position);
        Engine.Run(0.5f);
        Assert.Equal(1, arrived);
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<CoinFly>());
        BezierSpline path = GameObject.Find("CoinPath").GetComponent<BezierSpline>();
        // The coin path ends at local point (300, 400, 0), carried into world space by the path's
        // transform.
        Assert.Equal(path.transform.TransformPoint(new Vector3(300f, 400f, 0f)), path.GetPoint(1f));

        // With six coins, arrived rises only from 1 to 2, so the callback still runs once per
        // PlayAnim call.
        FlyingMoneyManage.GetSigleton().PlayAnim(coin, FlyPathType.Coin, 0.5f, 6, () => arrived++);
        Engine.Run(0.75f); // every copy arrives, the later ones no slower than the fourth
        Assert.Equal(2, arrived);
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<CoinFly>());
    }
}
