/*
 * Tests for the Garage scene. The host builds the scene, buttons are tapped by object name, and
 * the tests check Garage fields, the saved user data and SDK log lines. Purchases through the SDK
 * fail and log "not paid" unless SDKManager.pays is set. WalkingAnimal forces the garage animal
 * into its walk state so the steering behaviours can be tested one at a time.
 */
using System.Linq;
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// G1-G6: the Garage scene as the host builds it, tapped and run frame by frame.
public class GarageTests : GameTest
{
    /// <summary>
    /// Loads the Garage scene and returns its Garage component.
    /// </summary>
    static Garage Open()
    {
        GameHost.Start("Garage");
        return Object.FindObjectOfType<Garage>();
    }

    /// <summary>
    /// With idleWeight 0 and both timers at 0, the next draw happens on the very next step and
    /// always picks walking. One 60th of a second applies it.
    /// </summary>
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
    /// <summary>
    /// Reads the tween's isShown flag. Banners and panels are checked this way rather than by
    /// whether their object is active.
    /// </summary>
    static bool Shown(string name) => Get<UITweenItem>(name).isShown;
    static bool Active(string name) => GameObject.Find(name) != null;
    static GDEUserDataData User => Main.Sington().GetUserData();
    /// <summary>
    /// Passing true includes inactive children, so the skin of a hidden model can still be read.
    /// </summary>
    static string Skin(Garage g, int car) => g.carShows[car].GetComponentInChildren<Renderer>(true).material.mainTexture.name;

    [Fact]
    public void G1_ArrowsCellsAndDragsShowADinosaurAndPlayOpensTheLevelList()
    {
        Garage g = Open();
        Assert.Equal(8, g.carShows.Count);
        // The scene opens on index 1, the player's first dinosaur, with no lock shown.
        Assert.Equal((1, false), (g.nowCar, Shown("CarLock"))); // the player's first dinosaur
        // The bar fills are rounded to three places before they are compared.
        Assert.Equal(new[] { 0.35, 0.75, 0.333, 0 }, new[] { g.speedLevel, g.speedMaxLevel, g.handlLevel, g.level }.Select(b => System.Math.Round(b.fillAmount, 3)));
        GameHost.Click("Left");
        // Starting from index 1, the first tap reaches 0 and the second leaves it there.
        GameHost.Click("Left"); // the arrows stop at the ends
        Assert.Equal(0, g.nowCar);
        Assert.Equal(new[] { true, false }, g.carShows.Take(2).Select(m => m.activeSelf));
        Assert.True(Shown("CarLock")); // the gift dinosaur
        GameHost.Click("Car8");
        // From the last cell, index 7, Right does nothing.
        GameHost.Click("Right");
        Assert.Equal(7, g.nowCar);

        g.buyCarScroller.ScrollPosition = 400f; // a drag that ends on the third cell
        // Ending the drag snaps to the nearest cell. At 400 that is the third cell, index 2, and
        // its model is shown.
        g.buyCarScroller.OnEndDrag(null);
        Assert.Equal(2, g.nowCar);
        Assert.True(g.carShows[2].activeSelf);

        // Play saves the shown dinosaur as nowcar and opens the level list.
        GameHost.Click("Play");
        Engine.Run(0.5f);
        Assert.Equal("Dinosaur3", User.nowcar);
        Assert.True(g.levelPanel.isOpen && Shown("LevelSelect"));
        Assert.NotNull(GameObject.Find("Level20"));
        GameHost.Click("Back");
        Assert.False(g.levelPanel.isOpen);
        // The first Back only closes the level panel. The second Back leaves for Cover.
        GameHost.Click("Back");
        Engine.Run(2.5f);
        Assert.Equal("Cover", SceneManager.GetActiveScene().name);
        // Reopening the garage starts on the saved dinosaur, index 2.
        Assert.Equal(2, Open().nowCar); // the saved dinosaur is shown again
    }

    [Fact]
    public void G2_ADinosaurIsBoughtByCashOrAdButNotByUnpaidMoney()
    {
        Garage g = Open();
        // The gift is claimed rather than bought, so only ClaimCar is shown.
        GameHost.Click("Car1"); // the gift: its claim opens the first-purchase offer, whose item is unpaid
        Engine.Run(0.5f);
        Assert.True(Active("ClaimCar") && !Active("BuyCash") && !Active("WatchAd"));
        GameHost.Click("ClaimCar");
        Engine.Run(0.5f);
        GameHost.Click("BuyButton");
        Assert.Contains("SDK: bill car1: not paid", Engine.Log);
        Assert.False(g.cars[0].isunlcok);
        GameHost.Click("Back");
        Engine.Run(0.5f);

        GameHost.Click("Car3"); // 4000 cash or $1.99
        Assert.True(Active("BuyCash") && Active("BuyUsd") && !Active("WatchAd") && !Active("ClaimCar"));
        Assert.Equal(("4000", "$1.99"), (g.carNeedMoney.text, g.realMoneyBuyCarText.text));
        GameHost.Click("BuyUsd");
        Assert.Contains("SDK: bill car3: not paid", Engine.Log);
        GameHost.Click("BuyCash");
        Assert.False(g.cars[2].isunlcok);
        // The failed cash buy leaves the money at 1000 and opens the not-enough-cash window.
        Assert.Equal(1000, User.money);
        Assert.StartsWith("Not enough cash!", Get<InfoWindowsCtrl>("InfoWindow(Clone)").infoText.text);
        GameHost.Click("Yes");
        // Yes opens the shop widget on the stack.
        Assert.NotNull(WidgetManager.Instance.GetWidget(WidgetName.ShopPanle));
        GameHost.Click("Back"); // closes the shop, stays in the garage
        Engine.Run(0.5f);
        Assert.Equal(0, WidgetManager.Instance.nowStackSize);

        User.money = 4500;
        GameHost.Click("BuyCash");
        // 4500 - 4000 = 500 is left, and the lock is hidden for the bought dinosaur.
        Assert.Equal((true, 500, false), (g.cars[2].isunlcok, User.money, Shown("CarLock")));

        GameHost.Click("Car5"); // by a watched ad
        Assert.True(Active("WatchAd") && !Active("BuyCash"));
        GameHost.Click("WatchAd");
        Assert.True(g.cars[4].isunlcok);

        // Setting pays makes SDK billing succeed.
        SDKManager.Instance().pays = true; // a paid purchase unlocks
        GameHost.Click("Car4");
        GameHost.Click("BuyUsd");
        Assert.True(g.cars[3].isunlcok);
        Restart();
        // After a restart, indices 0 to 4 are unlocked. Index 0, the gift, came with the paid
        // purchase.
        Assert.True(Open().cars.Take(5).All(c => c.isunlcok)); // the gift came with the first purchase
    }

    [Fact]
    public void G3_UpgradesTakeCashAndStopAtFive()
    {
        Garage g = Open();
        User.money = 2600;
        // Switches from the car banner to the upgrade banner.
        GameHost.Click("UpgradeButton");
        Assert.True(Shown("UpgradeBanner") && !Shown("CarBanner"));
        GameHost.Click("Upgrade");
        // The first upgrade costs 500, taking 2600 to 2100, and the label shows the next cost.
        Assert.Equal((1, 2100, "500"), (g.cars[1].nowLevel, User.money, g.upDateNeedMoney.text));
        Assert.Equal(0.43f, g.speedLevel1.fillAmount, 3);
        for (int i = 0; i < 4; i++) GameHost.Click("Upgrade");
        Engine.Run(0.5f);
        // Five levels cost 2600 - 100 = 2500 in all. Level 5 is the top, so the bar is full.
        Assert.Equal((5, 100), (g.cars[1].nowLevel, User.money));
        Assert.False(Shown("UpgradeTween")); // the upgrade button hides at the top level
        Assert.Equal(1f, g.level.fillAmount);

        // Moves to index 2, which is still at level 0, so the upgrade button shows again.
        GameHost.Click("CarsButton");
        GameHost.Click("Right");
        GameHost.Click("UpgradeButton");
        Assert.True(Shown("UpgradeTween"));
        GameHost.Click("Upgrade"); // 600 needed
        // 100 is less than the 600 needed, so nothing changes and an info window opens.
        Assert.Equal((0, 100), (g.cars[2].nowLevel, User.money));
        Assert.NotNull(GameObject.Find("InfoWindow(Clone)"));
        GameHost.Click("FullUpgrade");
        Assert.Contains("SDK: bill car3_full: not paid", Engine.Log);
        // An unpaid full upgrade changes neither the level nor the lock.
        Assert.Equal((0, false), (g.cars[2].nowLevel, g.cars[2].isunlcok));
    }

    [Fact]
    public void G4_AnUnlockedPaintIsAppliedALockedOneOnlyPreviewed()
    {
        Garage g = Open();
        GameHost.Click("PaintButton");
        Assert.True(Shown("PaintBanner") && !Shown("CarBanner"));
        // Five paint cells are built for the shown dinosaur.
        Assert.Equal(5, g.paintScroller.activeCellViews.Count);
        Assert.True(GameObject.Find("Paint2").transform.Find("PaintLock").gameObject.activeSelf);
        GameHost.Click("Paint2");
        // Tapping a locked paint only stores it as temppaint, which shows it on the model;
        // nowpaint keeps the applied paint.
        Assert.Equal(("car2_Paint1", "car2_Paint2"), (g.cars[1].nowpaint.Key, g.cars[1].temppaint.Key));
        Assert.Equal("Dinosaur2_02", Skin(g, 1)); // previewed on the model
        GameHost.Click("Paint1");
        Assert.Equal("Dinosaur2_01", Skin(g, 1));

        g.paintScroller.ScrollPosition = 450f; // a drag that ends on the fourth paint
        // Ending the drag at 450 snaps to the fourth paint and previews it.
        g.paintScroller.OnEndDrag(null);
        Assert.Equal("car2_Paint4", g.cars[1].temppaint.Key);

        // Unlocks every paint, so the next tap applies the paint and plays the paint sound.
        g.UnloclAllCarComponent();
        GameHost.Click("Paint3");
        Assert.Equal("car2_Paint3", g.cars[1].nowpaint.Key);
        Assert.Contains("MasterAudio: PlaySound Paint", Engine.Log);

        GameHost.Click("Right"); // the list follows the shown dinosaur
        // The cell data now belong to Dinosaur3's paints.
        Assert.Equal("car3_Paint1", ((CarItemsView)g.paintScroller.activeCellViews[0])._data.Key);
        GameHost.Click("Paint3");
        Assert.Equal("Dinosaur3_03", Skin(g, 2));
    }

    [Fact]
    public void G5_TheAnimalWandersWhenWalkingAndStandsWhenIdle()
    {
        GarageAnimalAiContral ai = WalkingAnimal();
        // Seek and flee are turned off, so any movement comes from wander alone.
        ai.GetComponent<SteeringForSeek>().enabled = ai.GetComponent<SteeringForFlee>().enabled = false; // the wander alone
        Vector3 start = ai.transform.position;
        Engine.Run(2f);
        Assert.True(ai.isWalkState && !ai.idleState.activeSelf);
        Assert.True(Vector3.Distance(start, ai.transform.position) > 1f);
        Assert.True(GameObject.Find("AnimalModel").GetComponent<Animation>().IsPlaying("walk"));

        // Weight 10 with zeroed timers makes the next draw idle, which one step applies.
        ai.idleWeight = 10; // always idle
        ai.idleTime = ai.walkTime = 0f;
        Engine.Step(1f / 60f);
        start = ai.transform.position;
        Engine.Run(1f);
        Assert.Equal(start, ai.transform.position);
        // While idle the animal does not move and its locomotion is disabled.
        Assert.True(ai.idleState.activeSelf && !ai.GetComponent<AILocomotion>().enabled);
    }

    [Fact]
    public void G5_AWalkTurnsIdleWithinHalfAMinute()
    {
        GarageAnimalAiContral ai = WalkingAnimal();
        Assert.True(ai.isWalkState);
        // Only the weight changes. The walk keeps its own timer, so the test shows that the timer
        // ends within 30 s and the next draw is idle.
        ai.idleWeight = 10; // the next draw is idle
        Engine.Run(30f);
        Assert.True(ai.isIdleState && ai.idleState.activeSelf);
    }

    [Fact]
    public void G5_AWalkingAnimalSeeksItsFoodAndFleesTheDinosaur()
    {
        GarageAnimalAiContral ai = WalkingAnimal();
        ai.GetComponent<SteeringForWander>().enabled = false; // the seek and the flee alone
        // BusSpace stands for the dinosaur's place in the garage.
        Transform food = GameObject.Find("AnimalFood").transform, dinosaur = GameObject.Find("BusSpace").transform;
        float toFood = Vector3.Distance(ai.transform.position, food.position), fromDinosaur = Vector3.Distance(ai.transform.position, dinosaur.position);
        Engine.Run(2f);
        // Over 2 s the animal gets more than 0.5 units closer to the food and more than 0.5 units
        // farther from the dinosaur.
        Assert.True(Vector3.Distance(ai.transform.position, food.position) < toFood - 0.5f);
        Assert.True(Vector3.Distance(ai.transform.position, dinosaur.position) > fromDinosaur + 0.5f);
    }

    [Fact]
    public void G5_AnAnimalOffThePlaneTurnsToWhereItWalks()
    {
        GarageAnimalAiContral ai = WalkingAnimal();
        ai.GetComponent<SteeringForWander>().enabled = false; // the seek and the flee alone
        AILocomotion locomotion = ai.GetComponent<AILocomotion>();
        // With isPlanar false, movement is not kept flat, so the turn toward the velocity is
        // tested in 3D.
        locomotion.isPlanar = false;
        Vector3 facing = ai.transform.forward;
        Engine.Run(3f);
        Assert.True(Vector3.Angle(facing, locomotion.velocity) > 60f);
        // The animal ends up heading well away from where it started facing, and its forward axis
        // lines up with its velocity to within 45 degrees.
        Assert.True(Vector3.Angle(ai.transform.forward, locomotion.velocity) < 45f);
    }

    [Fact]
    public void G6_FreeModeUnlocksByAdNotByUnpaidMoney()
    {
        Open();
        Assert.True(Active("FreeModeLock") && !Active("FreeMode"));
        GameHost.Click("FreeModeLock");
        Assert.True(Shown("FreeModePanel"));
        GameHost.Click("FreeModeBuy");
        // The buy tries to bill and logs not paid, which leaves the mode locked.
        Assert.Contains("SDK: bill FreeModeKey_6: not paid", Engine.Log);
        Assert.False(ModeInfo.GetSington().UnlockFreeMode());
        GameHost.Click("FreeModeAd");
        // The watched ad unlocks the mode, closes the panel and swaps the lock image for FreeMode.
        Assert.True(ModeInfo.GetSington().UnlockFreeMode());
        Assert.True(!Shown("FreeModePanel") && Active("FreeMode") && !Active("FreeModeLock"));
        Restart();
        Open();
        // The unlock is saved, so it survives a restart.
        Assert.True(Active("FreeMode"));
    }
}
