using System.Linq;
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// G1-G6: the Garage scene as the host builds it, tapped and run frame by frame.
public class GarageTests : GameTest
{
    static Garage Open()
    {
        GameHost.Start("Garage");
        return Object.FindObjectOfType<Garage>();
    }

    static GarageAnimalAiContral WalkingAnimal()
    {
        Open();
        GarageAnimalAiContral ai = Get<GarageAnimalAiContral>("Animal");
        ai.idleWeight = 0; // always walk
        ai.idleTime = ai.walkTime = 0f;
        Engine.Step(1f / 60f);
        return ai;
    }

    static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    static bool Shown(string name) => Get<UITweenItem>(name).isShown;
    static bool Active(string name) => GameObject.Find(name) != null;
    static GDEUserDataData User => Main.Sington().GetUserData();

    [Fact]
    public void G1_ArrowsCellsAndDragsShowADinosaurAndPlayOpensTheLevelList()
    {
        Garage g = Open();
        Assert.Equal(8, g.carShows.Count);
        Assert.Equal((0, false), (g.nowCar, Shown("CarLock")));
        GameHost.Click("Left"); // the arrows stop at the ends
        Assert.Equal(0, g.nowCar);
        GameHost.Click("Right");
        Assert.Equal(1, g.nowCar);
        Assert.Equal(new[] { false, true }, g.carShows.Take(2).Select(m => m.activeSelf));
        Assert.Equal(new[] { 0.35, 0.75, 0.333, 0 }, new[] { g.speedLevel, g.speedMaxLevel, g.handlLevel, g.level }.Select(b => System.Math.Round(b.fillAmount, 3)));
        Assert.True(Shown("CarLock"));
        GameHost.Click("Car8");
        GameHost.Click("Right");
        Assert.Equal(7, g.nowCar);

        g.buyCarScroller.ScrollPosition = 400f; // a drag that ends on the third cell
        g.buyCarScroller.OnEndDrag(null);
        Assert.Equal(2, g.nowCar);
        Assert.True(g.carShows[2].activeSelf);

        GameHost.Click("Play");
        Engine.Run(0.5f);
        Assert.Equal("Dinosaur3", User.nowcar);
        Assert.True(g.levelPanel.isOpen && Shown("LevelSelect"));
        Assert.NotNull(GameObject.Find("Level20"));
        GameHost.Click("Back");
        Assert.False(g.levelPanel.isOpen);
        GameHost.Click("Back");
        Engine.Run(2.5f);
        Assert.Equal("Cover", SceneManager.GetActiveScene().name);
        Assert.Equal(2, Open().nowCar); // the saved dinosaur is shown again
    }

    [Fact]
    public void G2_ADinosaurIsBoughtByCashOrAdButNotByUnpaidMoney()
    {
        Garage g = Open();
        GameHost.Click("Car3"); // 4000 cash or $1.99
        Assert.True(Active("BuyCash") && Active("BuyUsd") && !Active("WatchAd") && !Active("ClaimCar"));
        Assert.Equal(("4000", "$1.99"), (g.carNeedMoney.text, g.realMoneyBuyCarText.text));
        GameHost.Click("BuyUsd");
        Assert.Contains("SDK: bill car3: not paid", Engine.Log);
        GameHost.Click("BuyCash");
        Assert.False(g.cars[2].isunlcok);
        Assert.Equal(1000, User.money);
        Assert.StartsWith("Not enough cash!", Get<InfoWindowsCtrl>("InfoWindow(Clone)").infoText.text);
        GameHost.Click("Yes");
        Assert.NotNull(WidgetManager.Instance.GetWidget(WidgetName.ShopPanle));
        GameHost.Click("Back"); // closes the shop, stays in the garage
        Engine.Run(0.5f);
        Assert.Equal(0, WidgetManager.Instance.nowStackSize);

        User.money = 4500;
        GameHost.Click("BuyCash");
        Assert.Equal((true, 500, false), (g.cars[2].isunlcok, User.money, Shown("CarLock")));

        GameHost.Click("Car2"); // by a watched ad
        Assert.True(Active("WatchAd") && !Active("BuyCash"));
        GameHost.Click("WatchAd");
        Assert.True(g.cars[1].isunlcok);

        SDKManager.Instance().pays = true; // a paid purchase unlocks
        GameHost.Click("Car4");
        GameHost.Click("BuyUsd");
        Assert.True(g.cars[3].isunlcok);
        Restart();
        Assert.True(Open().cars.Take(4).All(c => c.isunlcok));
    }

    [Fact]
    public void G3_UpgradesTakeCashAndStopAtFive()
    {
        Garage g = Open();
        User.money = 2100;
        GameHost.Click("UpgradeButton");
        Assert.True(Shown("UpgradeBanner") && !Shown("CarBanner"));
        GameHost.Click("Upgrade");
        Assert.Equal((1, 1700, "400"), (g.cars[0].nowLevel, User.money, g.upDateNeedMoney.text));
        Assert.Equal(0.405f, g.speedLevel1.fillAmount, 3);
        for (int i = 0; i < 4; i++) GameHost.Click("Upgrade");
        Engine.Run(0.5f);
        Assert.Equal((5, 100), (g.cars[0].nowLevel, User.money));
        Assert.False(Shown("UpgradeTween")); // the upgrade button hides at the top level
        Assert.Equal(1f, g.level.fillAmount);

        GameHost.Click("CarsButton");
        GameHost.Click("Right");
        GameHost.Click("UpgradeButton");
        Assert.True(Shown("UpgradeTween"));
        GameHost.Click("Upgrade"); // 500 needed
        Assert.Equal((0, 100), (g.cars[1].nowLevel, User.money));
        Assert.NotNull(GameObject.Find("InfoWindow(Clone)"));
        GameHost.Click("FullUpgrade");
        Assert.Contains("SDK: bill car2_full: not paid", Engine.Log);
        Assert.Equal((0, false), (g.cars[1].nowLevel, g.cars[1].isunlcok));
    }

    [Fact]
    public void G4_AnUnlockedPaintIsAppliedALockedOneOnlyPreviewed()
    {
        Garage g = Open();
        GameHost.Click("PaintButton");
        Assert.True(Shown("PaintBanner") && !Shown("CarBanner"));
        Assert.Equal(5, g.paintScroller.activeCellViews.Count);
        Assert.True(GameObject.Find("Paint2").transform.Find("PaintLock").gameObject.activeSelf);
        GameHost.Click("Paint2");
        Assert.Equal(("car1_Paint1", "car1_Paint2"), (g.cars[0].nowpaint.Key, g.cars[0].temppaint.Key));

        g.paintScroller.ScrollPosition = 450f; // a drag that ends on the fourth paint
        g.paintScroller.OnEndDrag(null);
        Assert.Equal("car1_Paint4", g.cars[0].temppaint.Key);

        g.UnloclAllCarComponent();
        GameHost.Click("Paint3");
        Assert.Equal("car1_Paint3", g.cars[0].nowpaint.Key);
        Assert.Contains("MasterAudio: PlaySound Paint", Engine.Log);

        GameHost.Click("Right"); // the list follows the shown dinosaur
        Assert.Equal("car2_Paint1", ((CarItemsView)g.paintScroller.activeCellViews[0])._data.Key);
    }

    [Fact]
    public void G5_TheAnimalWandersWhenWalkingAndStandsWhenIdle()
    {
        GarageAnimalAiContral ai = WalkingAnimal();
        Vector3 start = ai.transform.position;
        Engine.Run(2f);
        Assert.True(ai.isWalkState && !ai.idleState.activeSelf);
        Assert.True(Vector3.Distance(start, ai.transform.position) > 1f);
        Assert.True(GameObject.Find("AnimalModel").GetComponent<Animation>().IsPlaying("walk"));

        ai.idleWeight = 10; // always idle
        ai.idleTime = ai.walkTime = 0f;
        Engine.Step(1f / 60f);
        start = ai.transform.position;
        Engine.Run(1f);
        Assert.Equal(start, ai.transform.position);
        Assert.True(ai.idleState.activeSelf && !ai.GetComponent<AILocomotion>().enabled);
    }

    [Fact]
    public void G5_AWalkingAnimalSeeksItsFoodAndFleesTheDinosaur()
    {
        GarageAnimalAiContral ai = WalkingAnimal();
        ai.GetComponent<SteeringForWander>().enabled = false; // the seek and the flee alone
        Transform food = GameObject.Find("AnimalFood").transform, dinosaur = GameObject.Find("BusSpace").transform;
        float toFood = Vector3.Distance(ai.transform.position, food.position), fromDinosaur = Vector3.Distance(ai.transform.position, dinosaur.position);
        Engine.Run(2f);
        Assert.True(Vector3.Distance(ai.transform.position, food.position) < toFood - 0.5f);
        Assert.True(Vector3.Distance(ai.transform.position, dinosaur.position) > fromDinosaur + 0.5f);
    }

    [Fact]
    public void G6_FreeModeUnlocksByAdNotByUnpaidMoney()
    {
        Open();
        Assert.True(Active("FreeModeLock") && !Active("FreeMode"));
        GameHost.Click("FreeModeLock");
        Assert.True(Shown("FreeModePanel"));
        GameHost.Click("FreeModeBuy");
        Assert.Contains("SDK: bill FreeModeKey_6: not paid", Engine.Log);
        Assert.False(ModeInfo.GetSington().UnlockFreeMode());
        GameHost.Click("FreeModeAd");
        Assert.True(ModeInfo.GetSington().UnlockFreeMode());
        Assert.True(!Shown("FreeModePanel") && Active("FreeMode") && !Active("FreeModeLock"));
        Restart();
        Open();
        Assert.True(Active("FreeMode"));
    }
}
