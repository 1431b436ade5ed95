/*
 * Exercises world behaviour through the GameHost and Engine harness. Each test starts the editor
 * scene or a level, drives it by menu commands, axis input or direct calls, and advances simulated
 * time with Engine.Run. It then asserts on positions, component state, score, sounds in
 * MasterAudio.PlayingSounds and lines in Engine.Log. Most timed assertions are windows around the
 * moment an event should happen, so changing speeds or durations in the scenes decides which
 * assertions hold. The static LevelTests.User.nowScene is set directly in two tests, once before
 * StartLevel and once mid-test.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The world: moving props, effects, footprints, breakable props, animal and NPC life, map skin, test scripts.
public class WorldTests : GameTest
{
    [Fact]
    public void AMoverFollowsItsSplineOnUnscaledTimeAndFiresItsEventAtTheEnd()
    {
        GameHost.Start("Editor");
        Transform mover = GameObject.Find("Mover").transform;
        // Time.timeScale is zeroed before any time passes, so the 3 to 7 window on x after one
        // second only holds if the mover advances on unscaled time.
        Time.timeScale = 0;
        Engine.Run(1);
        Assert.InRange(mover.position.x, 3, 7);
        // The end-of-path event is observed through an object named Arrived: it must be absent
        // mid-path and present once the mover is within half a unit of (20, 0, 50).
        Assert.Null(GameObject.Find("Arrived"));
        Engine.Run(5);
        Assert.True((mover.position - new Vector3(20, 0, 50)).magnitude < 0.5f);
        Assert.NotNull(GameObject.Find("Arrived"));

        // The Test command must place the mover near (0, 0, 40) at once, with no Engine.Run in
        // between.
        GameHost.Menu("Mover", "Test");
        Assert.True((mover.position - new Vector3(0, 0, 40)).magnitude < 0.5f);
    }

    [Fact]
    public void ALiftMovesBetweenItsStopsAndPropsFollowTheirTargets()
    {
        GameHost.Start("Editor");
        // InActioning is true straight after ToggleInverse and false two seconds later, so the
        // gate action must finish in under two seconds.
        GameHost.Menu("Gate", "ToggleInverse");
        var gate = GameObject.Find("Gate").GetComponent<ToggleItem>();
        Assert.True(ToggleItem.InActioning(gate));
        Engine.Run(2);
        Assert.False(ToggleItem.InActioning(gate));
        Transform lift = GameObject.Find("Lift").transform, mover = GameObject.Find("Mover").transform;
        // After those two seconds the lift sits at y 2 to the nearest unit, the gate arm is at 60
        // degrees about x, Tracker matches Mover exactly and Centre sits at their midpoint with
        // the lift.
        Assert.Equal(2, lift.position.y, 0);
        Assert.Equal(60, GameObject.Find("GateArm").transform.localEulerAngles.x, 2);
        Assert.Equal(mover.position, GameObject.Find("Tracker").transform.position);
        Assert.Equal((mover.position + lift.position) / 2, GameObject.Find("Centre").transform.position);
        Vector3 sun = GameObject.Find("Sun").transform.position; // halfway on its arc round SunCentre (0, -1, 80)
        Assert.InRange(sun.y, 8.5f, 9.1f);
        Assert.Equal(80, sun.z, 2);
        // ChangeToTopPoint sends the lift to the next stop, expected at y 4 after two more
        // seconds.
        GameHost.Menu("Lift", "ChangeToTopPoint");
        Engine.Run(2);
        Assert.Equal(4, lift.position.y, 0);
    }

    [Fact]
    public void ALiftSentToTheStopItIsAtStaysAndASecondPathIsWalkedFromItsFirstPoint()
    {
        GameHost.Start("Editor");
        Engine.Run(2);
        Transform lift = GameObject.Find("Lift").transform;
        // The lift is placed exactly on Stop0 before the bottom stop is requested, so the request
        // targets the stop it already occupies; half a second later it must still be at y 0 to one
        // decimal.
        lift.position = GameObject.Find("Stop0").transform.position;
        GameHost.Menu("Lift", "ChangeToBottomPoint");
        Engine.Run(0.5f);
        Assert.Equal(0, lift.position.y, 1);

        var walker = lift.GetComponent<TranslateToTarget>();
        Transform p1 = new GameObject("P1").transform, p2 = new GameObject("P2").transform;
        p1.position = lift.position + Vector3.forward;
        p2.position = lift.position + 2 * Vector3.forward;
        // walkToTarget must be false after each one-point path, showing the first walk ends before
        // the second begins.
        walker.WalkToTarget(new[] { p1 });
        Engine.Run(2);
        Assert.False(walker.walkToTarget);
        walker.WalkToTarget(new[] { p2 });
        Engine.Run(3);
        Assert.False(walker.walkToTarget);
        // p2 lies two units forward of the lift's position, so z 62 to the nearest unit means the
        // lift began near z 60 and ended on p2.
        Assert.Equal(62, lift.position.z, 0);
    }

    [Fact]
    public void TheBlackCanvasFadesOutAndInRunningItsActions()
    {
        LevelTests.StartLevel(1);
        GameObject go = GameObject.FindGameObjectWithTag("BlackCanvas");
        Canvas canvas = go.GetComponent<Canvas>();
        Image image = go.GetComponent<Image>();
        var black = go.GetComponent<BlackCanvas>();
        string log = "";
        // Clearing first keeps handlers registered by the level out of log, so the exact string
        // "black clear" checks both the order and that each handler ran once.
        black.clearActions();
        black.startaction1 += () => log += "black ";
        black.endaction += () => log += "clear";
        black.startBlack();
        // sortingOrder is 2 at once; by 1.2 s the image is opaque and no handler has run, and by
        // 2.2 s both have run, alpha is back to 0 and sortingOrder is -1.
        Assert.Equal(2, canvas.sortingOrder);
        Engine.Run(1.2f);
        Assert.Equal(1, image.color.a, 2);
        Assert.Equal("", log);
        Engine.Run(1);
        Assert.Equal("black clear", log);
        Assert.Equal(0, image.color.a, 2);
        Assert.Equal(-1, canvas.sortingOrder);
    }

    [Fact]
    public void L19_WalkingStampsAlternatePrintsFromAPoolThatRecyclesTheOldest()
    {
        LevelTests.StartLevel(4); // straight on through props that are not its targets
        Engine.Run(0.5f);
        // Later reads go through this captured reference to the pool list.
        List<GameObject> pool = FootPrintManager.footPrint.footPrintPool;
        Engine.SetAxis("VerticalAni", 1);
        Engine.Run(0.3f);
        Assert.Equal("TriangleFoot(Clone)", pool[0].name);
        Assert.Equal(new[] { -0.5f, -0.5f, 0.5f, 0.5f }, pool.Take(4).Select(p => p.transform.position.x)); // left, its hind foot, right...
        Assert.True(MasterAudio.PlayingSounds.ContainsKey("FootSnow"));
        GameObject first = pool[0];
        // After another second the pool holds 16 prints and the first print made is no longer at
        // index 0, which is how recycling of the oldest is detected.
        Engine.Run(1f);
        Assert.Equal(16, pool.Count);
        Assert.Contains(first, pool.Skip(1));
        Engine.SetAxis("VerticalAni", 0);
        Engine.Run(0.6f);
        // With input stopped for 0.6 s, the print at index 0 is parked at y -1000.
        Assert.Equal(-1000, pool[0].transform.position.y);

        // Switching nowScene to scene2 mid-level must stop stamping: the print at index 15 keeps
        // its position while walking resumes.
        LevelTests.User.nowScene = "scene2";
        Vector3 last = pool[15].transform.position;
        Engine.SetAxis("VerticalAni", 1);
        Engine.Run(0.3f);
        Assert.Equal(last, pool[15].transform.position);
    }

    [Fact]
    public void L20_ALampHitByTheDinosaurFallsAndScoresACrateARuinAndACarBreak()
    {
        CarParkGameRule rule = LevelTests.StartLevel(IngameScene.ParkLevel);
        GameObject lamp = GameObject.Find("StreetLamp");
        // Each MoveTo brings the dinosaur onto a prop; the lamp stops being a trigger, is launched
        // upward faster than 500, sets the score and its text to 1 and plays Crash_Metal once.
        LevelTests.MoveTo(rule, IngameScene.LampAt);
        Assert.False(lamp.GetComponent<BoxCollider>().isTrigger);
        Assert.True(lamp.GetComponent<Rigidbody>().velocity.y > 500);
        Assert.Equal(1, rule.nowScore);
        Assert.Equal("1", rule.uiCtrl.scoreText.text);
        Assert.Equal(1, MasterAudio.PlayingSounds["Crash_Metal"]);

        HitedBox crate = Object.FindObjectOfType<HitedBox>();
        LevelTests.MoveTo(rule, IngameScene.CrateAt);
        // The score is still 1 after the crate and the ruin, so neither adds to it; the ruin hides
        // its first child and gains a SandBagBroken clone as its second.
        Assert.True(crate.rigi.velocity.y > 500);
        Assert.Equal(1, MasterAudio.PlayingSounds["Crash"]);
        GameObject sandbags = GameObject.Find("SandBag");
        LevelTests.MoveTo(rule, IngameScene.RuinAt);
        Assert.False(sandbags.transform.GetChild(0).gameObject.activeSelf);
        Transform broken = sandbags.transform.GetChild(1);
        Assert.Equal("SandBagBroken(Clone)", broken.name);
        Assert.Equal(1, rule.nowScore);

        // The truck driven slowly into the parked car: its wheels on the car crush it after 0.1 s.
        Transform truck = rule.userCar.transform;
        // Starting six units short of the car on x and turned 90 degrees about y, forward input
        // drives the truck along +x into the car; the car body survives 0.5 s and is gone by 2.5
        // s.
        truck.position = IngameScene.CarAt - new Vector3(6, 0, 0);
        truck.rotation = Quaternion.Euler(0, 90, 0);
        Engine.SetAxis("Vertical", 0.3f);
        Engine.Run(0.5f);
        Assert.True(GameObject.Find("CarBody").activeSelf);
        Engine.Run(2f);
        Engine.SetAxis("Vertical", 0);
        Assert.Null(GameObject.Find("CarBody"));
        Assert.NotNull(GameObject.Find("CarBroken(Clone)"));
        Assert.Equal(1, MasterAudio.PlayingSounds["Explo_Small"]);

        // After five more seconds the lamp, crate and broken sandbags must be destroyed; Unity's
        // overloaded == makes destroyed objects compare equal to null.
        Engine.Run(5);
        Assert.True(lamp == null && crate == null && broken == null);
    }

    [Fact]
    public void L21_APersonGreetsWithAVoiceWalksToTheFoodSpotThenFadesOutAndCompletesIt()
    {
        LevelTests.StartLevel(IngameScene.WalkLevel);
        NPCContral walker = Object.FindObjectOfType<NPCContral>();
        NotificationCenter.DefaultCenter.PostNotification(null, "isSayHelloIK"); // the greeting: no script of the game posts it
        AudioSource voice = walker.GetComponent<AudioSource>();
        // The greeting must start the walker's AudioSource at once with a clip whose name begins
        // with Male.
        Assert.True(voice.isPlaying && voice.clip.name.StartsWith("Male"));
        FoodPositionNode spot = Object.FindObjectOfType<FoodPositionNode>();
        // After 1 s the walker is walking and more than a unit from WalkerAt; by 5 s it is
        // destroyed and the food spot is complete.
        GameHost.Menu("Walker", "setGrabFootIK");
        Engine.Run(1f);
        Assert.True(walker.iswalk);
        Assert.True(Vector3.Distance(walker.transform.position, IngameScene.WalkerAt) > 1f);
        Engine.Run(4f);
        Assert.True(walker == null);
        Assert.True(spot.isComplete);
    }

    [Fact]
    public void L21_APersonWalksUpToTheDinosaursSeatAboveTheGround()
    {
        CarParkGameRule rule = LevelTests.StartLevel(IngameScene.WalkLevel);
        NPCContral walker = Object.FindObjectOfType<NPCContral>();
        Vector3 seat = rule.dinosourMachineCon.sit.sitPosition.position;
        // playNPCWalkAni runs on a background thread with a five-second Join, so a call that never
        // returns fails the test instead of hanging it; only x and z are compared with the seat,
        // leaving the height free.
        var walk = new System.Threading.Thread(() => walker.playNPCWalkAni(rule.dinosourMachineCon.sit.sitPosition.gameObject)) { IsBackground = true };
        walk.Start();
        Assert.True(walk.Join(5000)); // it returns
        Vector3 at = walker.transform.position;
        Assert.True(Vector2.Distance(new Vector2(seat.x, seat.z), new Vector2(at.x, at.z)) <= 0.1f);
    }

    [Fact]
    public void L21_TheAnimalKnowsItsFenceTheSensorFindsNearPointsTheOrcLooksAndWhistles()
    {
        CarParkGameRule rule = LevelTests.StartLevel(1);
        GameObject animal = GameObject.Find("Animal");
        // The animal starts as a trigger and after 3 s is more than a unit from FenceAt; placed 20
        // units past the fence along z, it stops being a trigger within 0.1 s.
        Assert.True(animal.GetComponent<AnimalTrigger>().isTrigger);
        Engine.Run(3);
        Assert.True(Vector3.Distance(IngameScene.FenceAt, animal.transform.position) > 1);
        animal.transform.position = IngameScene.FenceAt + new Vector3(0, 0, 20);
        Engine.Run(0.1f);
        Assert.False(animal.GetComponent<AnimalTrigger>().isTrigger);

        AreaSensor sensor = Object.FindObjectOfType<AreaSensor>();
        // FreshSentor(20) leaves point empty at once and fills it within 0.6 s, with the two
        // traffic points in that order.
        sensor.FreshSentor(20);
        Assert.Empty(sensor.point);
        Engine.Run(0.6f);
        Assert.Equal(new[] { "TrafficPoint1", "TrafficPoint2" }, sensor.point.Select(p => p.name));

        OrcSitIK orc = Object.FindObjectOfType<OrcSitIK>();
        LookAtIk look = orc.lookTargetPosition.GetComponent<LookAtIk>();
        // The look target and the orc's body IK must start from the same oldPos.
        Assert.Equal(look.oldPos, orc.GetComponentInChildren<OrcBodyIkContral>().oldPos);
        orc.playSoundForNPC();
        Assert.Equal("OrcWhistle", orc.orcSounds.audioSource.clip.name);
        Assert.True(orc.orcSounds.audioSource.isPlaying);
        Vector3 rest = look.transform.position;
        // The look target reaches the dinosaur's position at the resting height less one within
        // 2.1 s, and is back at rest by 6.2 s.
        look.lookNPC(rule.dinosaur.transform.position);
        Engine.Run(2.1f);
        Assert.True(Vector3.Distance(look.transform.position, rule.dinosaur.transform.position + new Vector3(0, rest.y - 1, 0)) < 0.01f);
        Engine.Run(4.1f);
        Assert.True(Vector3.Distance(look.transform.position, rest) < 0.01f);
    }

    [Fact]
    public void L22_TheSceneDataSetsTexturesAndLightAndTheRoadTilesKeepItsSkin()
    {
        // nowScene is set before StartLevel, so each material slot is expected to carry the
        // texture SceneTex/scene2_ plus its slot name, and the light an intensity of 1.
        LevelTests.User.nowScene = "scene2";
        LevelTests.StartLevel(1);
        SceneChanger skin = Object.FindObjectOfType<SceneChanger>();
        Assert.Equal(new[] { "road", "cliff", "two", "ground", "bottom" }.Select(p => "SceneTex/scene2_" + p),
            new[] { skin.road, skin.cliff, skin.two, skin.ground, skin.bottom }.Select(m => m.mainTexture.name));
        Assert.Equal(1, GameObject.Find("Directional light").GetComponent<Light>().intensity);

        Map[] tiles = Object.FindObjectsOfType<Map>();
        // Three road tiles are expected at z offsets 0, -130 and -260 from RoadAt, each with only
        // its child named 1 active.
        Assert.Equal(new[] { 0f, -130f, -260f }, tiles.Select(t => t.transform.position.z - IngameScene.RoadAt.z).OrderByDescending(z => z));
        Assert.All(tiles, t => Assert.Equal(new[] { "1" }, t.transform.Cast<Transform>().Where(c => c.gameObject.activeSelf).Select(c => c.name)));
    }

    [Fact]
    public void X1_TheMakersTestScriptsCycleVehiclesDriveABlendTreeMoveACharacterAndLogAVelocity()
    {
        GameHost.Start("Editor");
        UserVehicles vehicles = UserVehicles.GetSington();
        // Each ChangeVehicle switches to the next vehicle, B then A, moving the camera follow
        // target to it and leaving only that vehicle's UI active.
        foreach (string driven in new[] { "VehicleB", "VehicleA" })
        {
            GameHost.Menu("VehicleTest", "ChangeVehicle");
            Assert.Equal(driven, vehicles.nowUserCar.name);
            Assert.Same(vehicles.nowUserCar.transform, Object.FindObjectOfType<SmoothFollow>().target);
            Assert.Equal(new[] { driven + "UI" }, vehicles.vehicles.Where(v => v.VehicleUI.gameObject.activeSelf).Select(v => v.VehicleUI.name));
        }

        GameHost.Execute("axis VerticalAni 1");
        GameHost.Menu("BlendTree", "animatorTest");
        Assert.True(GameObject.Find("BlendTree").GetComponent<Animator>().GetFloat("speed") > 0);
        // With no time advanced, animatorTest must set a positive speed and put the blend tree at
        // z 45/60, about 0.75, to three places.
        Assert.Equal(45 / 60f, GameObject.Find("BlendTree").transform.position.z, 3);

        GameHost.Execute("axis Vertical 1");
        Engine.Run(1);
        // One second of Vertical input must move the character to z 11 within a tenth and the
        // truck to a z velocity above 5.
        Assert.InRange(GameObject.Find("Character").transform.position.z, 10.9f, 11.1f);
        Vector3 velocity = GameObject.Find("Truck").GetComponent<Rigidbody>().velocity;
        Assert.True(velocity.z > 5);
        GameHost.Menu("Truck", "ShowInfo");
        // ShowInfo must log a line beginning with velocity: and the velocity read just before, in
        // Vector3's ToString form.
        Assert.Contains(Engine.Log, line => line.StartsWith("velocity:" + velocity));
    }

    [Fact]
    public void X1_ClearedVehiclesLeaveNoTruckToFind()
    {
        GameHost.Start("Editor");
        UserVehicles vehicles = UserVehicles.GetSington();
        // Iterating a ToArray snapshot keeps the loop valid if RegisterVehicle alters
        // vehicles.vehicles.
        foreach (VehicleMachineCtrl vehicle in vehicles.vehicles.ToArray())
        {
            vehicle.VType = VehicleType.Truck;
            vehicles.RegisterVehicle(vehicle);
        }
        // Re-registering both vehicles as trucks must give two entries in userTruck; after
        // ClearVehicles and 0.1 s no truck is found from VehicleTest.
        Assert.Equal(2, vehicles.userTruck.Count);
        vehicles.ClearVehicles();
        Engine.Run(0.1f);
        Assert.Null(vehicles.GetClosedVehicleByDiatance(GameObject.Find("VehicleTest").transform, VehicleType.Truck));
    }
}
