/*
 * Tests for the level extras. Each one drives the game through GameHost and Engine, moves the
 * dinosaur with LevelTests.MoveTo and advances simulated time before it checks CarParkGameRule, UI
 * objects, saved user data and Time.timeScale. The helpers all read live state. Car fetches a car
 * record from the game data. StartFreeMode writes the unlock key, enters free mode and only then
 * loads the ingame scene. Active and Money read the scene and the save. Any change a test makes to
 * data, such as unlocking Dinosaur3, is made before the scene starts so that the spawn sees it.
 */
using System.Linq;
using GameDataEditor;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Level extras: stunts (L8), hazards (L9), free mode (L10) and the way into free mode.
public class ExtrasTests : GameTest
{
    /// <summary>
    /// One 10-unit step along z. For example, StuntGateAt - Z10 places the dinosaur 10 units short
    /// of the gate on the same line.
    /// </summary>
    static readonly Vector3 Z10 = new Vector3(0f, 0f, 10f);

    /// <summary>
    /// Returns the record found by key. The bool result of TryGetCustom is ignored, so a missing
    /// key gives back whatever that call leaves in car.
    /// </summary>
    static GDECarData Car(string key)
    {
        Main.Sington().GetGameDate().TryGetCustom(key, out GDECarData car);
        return car;
    }

    /// <summary>
    /// Sets the unlock key to 1 first, then enters free mode, then loads ingame. It returns the
    /// singleton rule that the new scene set up.
    /// </summary>
    static CarParkGameRule StartFreeMode()
    {
        PlayerPrefs.SetInt(ModeInfo.GetSington().FreeModeIsUnLock, 1);
        ModeInfo.GetSington().EnterFreeMode();
        GameHost.Start("ingame");
        Engine.Run(3f); // the dinosaurs come at 0.5 s, the driven one 0.5 s later; zones wait 3 s
        return CarParkGameRule.single;
    }

    /// <summary>
    /// GameObject.Find only finds active objects, so false means the object is either missing or
    /// inactive.
    /// </summary>
    static bool Active(string name) => GameObject.Find(name) != null;
    /// <summary>
    /// Read fresh on every use, so a copy kept in a local before an action can be compared with the
    /// value after it.
    /// </summary>
    static int Money => Main.Sington().GetUserData().money;

    [Fact]
    public void L8_TwoSandbagGatesWithinTheKeepTimeGiveTheStuntOneAloneGivesNone()
    {
        // Level 4 holds the stunt gates. Each MoveTo also runs 0.1 s, so two gate passes made back
        // to back fall well inside the 1 s keep time.
        CarParkGameRule rule = LevelTests.StartLevel(4);
        LevelTests.MoveTo(rule, IngameScene.StuntGateAt);
        Engine.Run(1.2f); // the keep time (1 s) runs out
        LevelTests.MoveTo(rule, IngameScene.StuntGateAt - Z10);
        // The earlier pass has expired, so this pass counts alone: the score stays 0 and no stunt
        // text appears.
        Assert.Equal(0, rule.nowScore);
        Assert.Empty(rule.uiCtrl.suntShow.list);

        // This pass comes 0.1 s after the previous one, so the pair earns 150.
        LevelTests.MoveTo(rule, IngameScene.StuntGateAt);
        Assert.Equal(150, rule.nowScore);
        Assert.Equal("Sandbag Hit+150", rule.uiCtrl.suntShow.list[0].info.text);
        Assert.Equal("150", rule.uiCtrl.scoreText.text);

        LevelTests.MoveTo(rule, IngameScene.StuntGateAt - 2 * Z10); // the ramp: one pass, slow motion
        // 150 from the sandbags plus 250 from the ramp gives 400. Index 0 of the list holds the
        // newest entry, which is now the ramp's text.
        Assert.Equal(400, rule.nowScore);
        Assert.Equal("Stunt Ramp+250", rule.uiCtrl.suntShow.list[0].info.text);
        Assert.Equal(0.5f, Time.timeScale);
        Engine.Run(1.2f);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void L9_PoisonSlowsTimeAndStunsTheDinosaurThenBothComeBack()
    {
        CarParkGameRule rule = LevelTests.StartLevel(4);
        LevelTests.MoveTo(rule, IngameScene.HazardAt);
        // Entering the barrel slows time to 0.6, takes the controls and shows the poison screen,
        // all at once.
        Assert.Equal(0.6f, Time.timeScale);
        Assert.False(rule.dinosaur.canContral);
        Assert.True(rule.uiCtrl.poisonScreen.activeSelf);
        Engine.Run(2f);
        // The control lock ends within 2 s while time stays slowed, so the stun is shorter than
        // the slow-down.
        Assert.True(rule.dinosaur.canContral);
        Assert.Equal(0.6f, Time.timeScale);
        LevelTests.MoveTo(rule, Vector3.zero);
        LevelTests.MoveTo(rule, IngameScene.HazardAt); // the barrel poisons once
        Engine.Run(8f);
        // Because the second visit did not restart the poison, normal time has returned by this
        // point.
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void L9_AStepThatTakesTheControlsDuringThePoisonOrTheLightningKeepsThemTillItEnds()
    {
        // The same check runs for each hazard. The second value is how long that hazard's own lock
        // needs: 2.5 s for the poison and 5.2 s for the lightning.
        foreach ((Vector3 hazard, float over) in new[] { (IngameScene.HazardAt, 2.5f), (IngameScene.LightningAt, 5.2f) })
        {
            // Resets the engine, so the second hazard starts from a clean world.
            Restart();
            CarParkGameRule rule = LevelTests.StartLevel(IngameScene.PassengerLevel);
            LevelTests.MoveTo(rule, hazard);
            LevelTests.MoveTo(rule, IngameScene.FirstStop); // the passenger walks up, the controls are the step's
            Engine.Run(over); // the hazard's lock is over, the passenger still walks
            // When the hazard's lock ends it must not hand the controls back while the passenger
            // step still holds them. The passenger step is not complete yet either.
            Assert.False(rule.dinosaur.canContral || Object.FindObjectOfType<GetOnNode>().isComplete);
            Engine.Run(4f);
            // Four more seconds let the walk finish, and only then do the controls come back.
            Assert.True(rule.dinosaur.canContral && Object.FindObjectOfType<GetOnNode>().isComplete);
        }
    }

    [Fact]
    public void LightningAndTheCageTakeTheControlsForFiveSecondsEachSplatCoversTheScreen()
    {
        CarParkGameRule rule = LevelTests.StartLevel(4);
        LevelTests.MoveTo(rule, IngameScene.LightningAt);
        Engine.Run(0.6f);
        // Checked 0.6 s after the strike. The assertion after Run(4.5f) means the lock is over by
        // 5.1 s.
        Assert.Equal(0.2f, Time.timeScale);
        Assert.False(rule.uiCtrl.ctrls[0].activeSelf || rule.dinosaur.canContral);
        Engine.Run(4.5f);
        Assert.True(rule.uiCtrl.ctrls[0].activeSelf && rule.dinosaur.canContral);
        Assert.Equal(1f, Time.timeScale);

        LevelTests.MoveTo(rule, IngameScene.CageAt);
        // The cage spawns as Cage(Clone) and hides the control UI.
        Assert.True(Active("Cage(Clone)") && !rule.uiCtrl.ctrls[0].activeSelf);
        GameObject[] splats = { rule.uiCtrl.watermelonScreen, rule.uiCtrl.pumpkinScreen, rule.uiCtrl.eggScreen };
        for (int kind = 0; kind < 3; kind++) // a melon, a pumpkin, an egg
        {
            LevelTests.MoveTo(rule, IngameScene.PropPosition(kind, 0));
            // The splats stack up rather than replace each other. After kind 0 only the melon
            // screen is active, after kind 1 the melon and pumpkin screens are, and after kind 2
            // all three are.
            Assert.Equal(splats.Take(kind + 1), splats.Where(s => s.activeSelf));
        }
        // After 5.2 s the cage is gone, the controls are back and all splat screens are cleared.
        Engine.Run(5.2f);
        Assert.True(rule.uiCtrl.ctrls[0].activeSelf && !Active("Cage(Clone)"));
        Assert.DoesNotContain(splats, s => s.activeSelf);
    }

    [Fact]
    public void L10_UnlockedDinosaursSpawnSwitchACheckpointPaysOnceAndPlacesAreKept()
    {
        // Dinosaur3 is unlocked in the data before free mode starts, so it spawns too, at its load
        // position.
        Car("Dinosaur3").isunlcok = true;
        CarParkGameRule rule = StartFreeMode();
        UserVehicles vehicles = UserVehicles.GetSington();
        Assert.Equal(2, vehicles.vehicles.Count);
        Assert.Equal(IngameScene.LoadPosition(2), GameObject.Find("Dinosaur3").transform.position);
        Assert.Equal("Dinosaur2", vehicles.nowUserCar.name);
        Assert.Same(vehicles.nowUserCar, rule.dinosaur.gameObject);

        // Each tap swaps the driven dinosaur. The rule's dinosaur follows the swap, and the one
        // left parked loses control.
        GameHost.Click("ChangeDinosaur");
        Assert.Equal("Dinosaur3", vehicles.nowUserCar.name);
        Assert.Same(vehicles.nowUserCar, rule.dinosaur.gameObject);
        Assert.False(GameObject.Find("Dinosaur2").GetComponent<DinosaursContral>().canContral);
        GameHost.Click("ChangeDinosaur");
        Assert.Equal("Dinosaur2", vehicles.nowUserCar.name);

        int money = Money;
        // Holds forward for 1 s, which is enough to drive from the spawn into the checkpoint. The
        // following 3 s let the checkpoint pay.
        Engine.SetAxis("VerticalAni", 1); // straight on from the dinosaur's place to the checkpoint
        Engine.Run(1f);
        Engine.SetAxis("VerticalAni", 0);
        Engine.Run(3f);
        Assert.Equal(money + 150, Money);
        LevelTests.MoveTo(rule, IngameScene.CheckPointAt - 2f * Z10); // again, in the cool-down
        LevelTests.MoveTo(rule, IngameScene.CheckPointAt - 1.2f * Z10);
        Assert.False(Active("CheckPointView"));
        LevelTests.MoveTo(rule, IngameScene.CheckPointAt);
        Engine.Run(2.5f);
        Assert.Equal(money + 150, Money);
        // Only the first visit was counted.
        Assert.Equal(1, rule.freeModeCheckPointNumber);

        // A spot well away from the spawn. The next restart must place Dinosaur2 here.
        Vector3 left = new Vector3(150f, 0f, -30f);
        LevelTests.MoveTo(rule, left);
        // Result and then Menu leave the round for the Cover scene.
        GameHost.Click("Result");
        GameHost.Click("Menu");
        Engine.Run(0.1f);
        Assert.Equal("Cover", SceneManager.GetActiveScene().name);
        // Starts a new game on the same save. Dinosaur2 comes back where it was left, while
        // Dinosaur3, which was not driven, stays at its load position.
        Restart();
        StartFreeMode();
        Assert.Equal(left, GameObject.Find("Dinosaur2").transform.position);
        Assert.Equal(IngameScene.LoadPosition(2), GameObject.Find("Dinosaur3").transform.position);
    }

    [Fact]
    public void FreeModeCheckpointsAreTakenByThePlayerNotByAPropThatEntersFirst()
    {
        CarParkGameRule rule = StartFreeMode();
        int money = Money;
        // The crate is a prop that can enter the checkpoint on its own.
        Transform crate = Object.FindObjectOfType<HitedBox>().transform; // the crate
        LevelTests.MoveTo(rule, IngameScene.CheckPointAt - 1.2f * Z10);
        // The crate sits in the checkpoint 1.8 units to the side, while the dinosaur waits 12
        // units short of it.
        crate.position = IngameScene.CheckPointAt + 1.8f * Vector3.right; // in the checkpoint, clear of the dinosaur
        Engine.Run(2.5f);
        Assert.True(Active("CheckPointView"));
        // The crate alone pays nothing, and the view stays up waiting for the player.
        Assert.Equal(money, Money);
        LevelTests.MoveTo(rule, IngameScene.CheckPointAt);
        Engine.Run(2.5f);
        Assert.Equal(money + 150, Money);
        // Taking the checkpoint stores it as Dinosaur2's saved position.
        Assert.Equal(IngameScene.CheckPointAt, Car("Dinosaur2").oldPosition);

        LevelTests.MoveTo(rule, IngameScene.FoodPointAt - 1.2f * Z10);
        crate.position = IngameScene.FoodPointAt + 1.8f * Vector3.right;
        Engine.Run(0.1f);
        // At the food point the crate neither takes the controls nor feeds the dinosaur, so growth
        // stays at 0.
        Assert.True(Active("FoodView") && rule.dinosourMachineCon.dinosaursControl.canContral);
        Assert.Equal(0f, rule.dinosourMachineCon.dinosaurGrowth.growth);
    }

    [Fact]
    public void FreeModeFoodFeedsAndGrowsOnceTheGiftFillsTheFuelTheResultSumsUp()
    {
        CarParkGameRule rule = StartFreeMode();
        OilAdder.GetSington().oil = 40;
        Engine.Run(0.1f);
        // One frame after the oil is set to 40, the label shows "40%".
        Assert.Equal("40%", GameObject.Find("FuelPercent").GetComponent<UnityEngine.UI.Text>().text);

        int money = Money;
        LevelTests.MoveTo(rule, IngameScene.FoodPointAt - 1.2f * Z10);
        // Only the food for the current dinosaur's diet is shown.
        Assert.True(Active("Meat") && !Active("Grass")); // Dinosaur2 eats meat
        LevelTests.MoveTo(rule, IngameScene.FoodPointAt);
        DinosourMachineCon dinosaur = rule.dinosourMachineCon;
        // Eating takes the controls and blocks switching dinosaurs. Growth rises by 3 at once.
        Assert.False(dinosaur.dinosaursControl.canContral || rule.canChangeDinosaur);
        Assert.Equal(3f, dinosaur.dinosaurGrowth.growth);
        Engine.Run(2.5f);
        Assert.True(dinosaur.dinosaursControl.canContral && rule.canChangeDinosaur);
        Assert.Equal(money + 150, Money);

        GameHost.Click("Gift");
        Assert.False(Active("Gift"));
        // The gift opens a dialog. Its fuel is applied only after DialogOk is pressed.
        Assert.Equal("You got <color=green>100</color> % strength.", GameObject.Find("DialogText").GetComponent<UnityEngine.UI.Text>().text);
        GameHost.Click("DialogOk");
        Engine.Run(0.2f);
        Assert.Equal(100f, OilAdder.GetSington().OilPesent());
        Assert.True(Active("OilAddCanvas(Clone)") && !Active("FlyRewardDialog"));

        GameHost.Click("Result");
        // In this round a single food visit paid 150. The texts are compared in the order
        // resultTexts holds them.
        Assert.Equal(new[] { " x1  x150", "150", " x0  x1", "0", "150" }, System.Array.ConvertAll(rule.uiCtrl.resultTexts, t => t.text));
    }

    [Fact]
    public void FreeModeIsEnteredByTheUnlockedImageOnly()
    {
        GameHost.Start("Garage");
        // The method is called directly, because while free mode is locked its image cannot be
        // clicked. The call leaves the mode unchanged.
        Object.FindObjectOfType<FreeModePopPanel>().EnterFreeMode(); // locked: its image is hidden
        Assert.False(ModeInfo.GetSington().IsInFreeMode());
        // Opens the lock panel. The ad button then unlocks the mode and shows the FreeMode image.
        GameHost.Click("FreeModeLock");
        GameHost.Click("FreeModeAd");
        GameHost.Click("FreeMode");
        Assert.True(ModeInfo.GetSington().IsInFreeMode());
        GameHost.Click("Play");
        Engine.Run(0.3f);
        Assert.Equal("ingame", SceneManager.GetActiveScene().name);
        Assert.True(CarParkGameRule.single.isFreeMode);
        // A free-mode round plays its own playlist.
        Assert.Equal("InFreeModeGame", MasterAudio.CurrentPlaylist);

        GameHost.Click("Pause");
        GameHost.Click("Levels"); // back in the garage, a new round starts outside free mode
        Engine.Run(0.1f);
        Assert.False(ModeInfo.GetSington().IsInFreeMode());
    }
}
