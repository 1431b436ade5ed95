// The editor scene: one object per editor tool ([ContextMenu] commands, run with `menu NAME COMMAND`),
// wired as the inspector would, plus the moving props and the makers' test scripts.
using System;
using System.Collections.Generic;
using FluffyUnderware.Curvy;
using JointItems;
using UnityEngine;

public static partial class GameHost
{
    static GameObject Obj(string name, Transform parent = null, Vector3 position = default)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        go.transform.localPosition = position;
        return go;
    }

    static CurvySpline Spline(GameObject go, params Vector3[] points)
    {
        var spline = go.AddComponent<CurvySpline>();
        spline.Add(points);
        return spline;
    }

    // A unit cube: 8 vertices, 12 triangles.
    static Mesh Cube()
    {
        var m = new Mesh { name = "Cube" };
        var v = new Vector3[8];
        for (int i = 0; i < 8; i++) v[i] = new Vector3(i & 1, (i >> 1) & 1, (i >> 2) & 1) - Vector3.one * 0.5f;
        m.vertices = v;
        m.triangles = new[] { 0, 2, 1, 1, 2, 3, 4, 5, 6, 5, 7, 6, 0, 1, 4, 1, 5, 4, 2, 6, 3, 3, 6, 7, 0, 4, 2, 2, 4, 6, 1, 3, 5, 3, 7, 5 };
        return m;
    }

    static Map Tile(string name, bool is90, int difficulty = -1)
    {
        Map map = Engine.Prefab(name).AddComponent<Map>();
        map.is90 = is90;
        map.easy = difficulty == 0; map.medium = difficulty == 1; map.hard = difficulty == 2;
        return map;
    }

    // Exit table of a road tile kind: a straight tile goes on; a curve turns right (at the entry's
    // angle) or left (90 degrees on).
    static MapData[] RoadTable(bool curve)
    {
        var table = new List<MapData>();
        Vector2[] dirs = { new Vector2(0, 1), new Vector2(1, 0), new Vector2(0, -1), new Vector2(-1, 0) };
        for (int i = 0; i < 4; i++)
            table.Add(curve ? new MapData { inMap = dirs[i], outRotate = new[] { i * 90f, i * 90f + 90 }, outMap = new[] { dirs[(i + 1) % 4], dirs[(i + 3) % 4] } }
                            : new MapData { inMap = dirs[i], outRotate = new[] { i * 90f }, outMap = new[] { dirs[i] } });
        return table.ToArray();
    }

    static partial void BuildEditor()
    {
        // E1: two road pieces whose ends meet, the first with its nearest-point finder; a fence along a spline.
        var roads = Obj("Roads").AddComponent<CurvySplineConnector>();
        CurvySpline roadA = Spline(Obj("RoadA", roads.transform), new Vector3(0, 0, 0), new Vector3(10, 0, 0));
        roadA.gameObject.AddComponent<CurvySplineCustom>().targetCurvySpline = roadA;
        roads.sourceSplineList.Add(roadA);
        roads.sourceSplineList.Add(Spline(Obj("RoadB", roads.transform), new Vector3(10.2f, 0, 0), new Vector3(20, 0, 0), new Vector3(30, 0, 5)));
        GameObject fenceGo = Obj("Fence", null, new Vector3(0, 0, 20));
        var fenceLine = Spline(fenceGo, new Vector3(0, 0, 0), new Vector3(5, 0, 0), new Vector3(10, 0, 3));
        var fence = fenceGo.AddComponent<CurvySplineFenceMaker>();
        fence.targetMeshFilter = fenceGo.GetComponent<MeshFilter>();
        fence.targetCurvySpline = fenceLine;
        fence.refresh = false;

        // E2: props to select, re-material and count.
        Material old = new Material((Shader)null) { name = "Old" }, fresh = new Material((Shader)null) { name = "New" };
        GameObject props = Obj("Props", null, new Vector3(-20, 0, 0));
        for (int i = 1; i <= 2; i++)
        {
            GameObject box = Obj("Box" + i, props.transform, new Vector3(i * 2, 0, 0));
            box.AddComponent<MeshFilter>().sharedMesh = Cube();
            box.AddComponent<MeshRenderer>().sharedMaterials = new[] { old };
        }
        var selector = props.AddComponent<GameObjectSelector>();
        selector.roots.Add(props.transform);
        selector.targetTypeName = "MeshRenderer";
        var replace = props.AddComponent<MaterialReplace>();
        replace.selector = props.GetComponent<SelectorRendererCondition>();
        replace.selector.targetSelector = selector;
        replace.oldMaterials.Add(old);
        replace.newMaterials.Add(fresh);
        props.AddComponent<TriangleCounter>().includeChildrend = true;

        // E3: transform tools, ground snapping, pose copy and save, colour string, walk points.
        var crate = Obj("Crate", null, new Vector3(0, 0, -10)).AddComponent<TransformAdjust>();
        crate.adjustValue = new Vector3(0, 0, 5);
        var rock = Obj("Rock", null, new Vector3(5, 0, -10)).AddComponent<TransformAdjustRandom>();
        rock.targetProperties = TransformProperties.Rotaition;
        rock.randomEndValue = new Vector3(0, 360, 0);
        GameObject ground = Obj("Ground", null, new Vector3(0, -0.5f, 0));
        ground.AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);
        Component snap = Obj("Tree", null, new Vector3(10, 0.8f, -10)).AddComponent(Type.GetType("SetGroundPosition, Assembly-CSharp"));
        snap.GetType().GetField("groundLayer").SetValue(snap, (LayerMask)1);
        GameObject rig = Obj("Rig", null, new Vector3(0, 0, -20)), rigPose = Obj("RigPose", null, new Vector3(5, 0, -20));
        Obj("Hand", rig.transform, new Vector3(1, 1, 0));
        Obj("Hand", rigPose.transform, new Vector3(0.5f, 2, 0)).transform.localRotation = Quaternion.Euler(0, 90, 0);
        var mapper = rig.AddComponent<MapchildPosition>();
        mapper.targetRoot = rig.transform;
        mapper.poseRoot = rigPose.transform;
        var ikPose = Obj("IKPose", null, new Vector3(10, 0, -20)).AddComponent<getPoss>();
        ikPose.objs.Add(Obj("lefthand", ikPose.transform, new Vector3(-1, 1, 0)));
        ikPose.objs.Add(Obj("righthand", ikPose.transform, new Vector3(1, 1, 0)));
        Obj("Colour").AddComponent<GetColorData>().nowColor = new Color(1, 0.5f, 0);
        GameObject path = Obj("Path", null, new Vector3(0, 0, -30));
        for (int i = 1; i <= 3; i++) Obj("P" + i, path.transform, new Vector3(i * 3, 0, 0));
        path.AddComponent<WalkPoints>();

        // E4: a random road map from three tile kinds; a plough field saved from its tiles and loaded back.
        foreach (bool curve in new[] { false, true })
        {
            Map table = Tile(curve ? "90Road" : "0Road", curve);
            table.mapDatas = RoadTable(curve);
            Engine.AddAsset("RoadMapData/" + table.name, table.gameObject);
        }
        var roadMap = Obj("RoadMap", null, new Vector3(0, 0, 1000)).AddComponent<RoadMapCreator>();
        roadMap.autoCreat = false;
        roadMap.maps = new[] { Tile("EasyRoad", false, 0).gameObject, Tile("MediumRoad", true, 1).gameObject, Tile("HardRoad", false, 2).gameObject };
        roadMap.startMap = Tile("StartRoad", false).gameObject;
        roadMap.endMap = Tile("EndRoad", false).gameObject;
        roadMap.easyCount = 3; roadMap.mediumCount = 2; roadMap.hardCount = 1;

        GameObject fieldGo = Obj("Field", null, new Vector3(0, 0, -50)), tiles = Obj("Tiles", null, new Vector3(0, 0, -50));
        var loader = fieldGo.AddComponent<PlantationMissionPrefabLoader>();
        loader.prefabList = new[] { Engine.Prefab("Corn").AddComponent<PlantationMission>(), Engine.Prefab("Wheat").AddComponent<PlantationMission>() };
        loader.defaultPrefab = loader.prefabList[0];
        string[] crops = { "Corn", "Wheat", "Corn" };
        for (int i = 0; i < crops.Length; i++)
            Obj(crops[i], Obj("Cell" + i, tiles.transform, new Vector3(i * 4, 0, i)).transform).AddComponent<PlantationMission>();
        var field = fieldGo.AddComponent<PlantationLevelMap>();
        field.prefabLoader = loader;
        field.TileSystemRoot = tiles;
        field.landSurface = Engine.Prefab("Land");
        Obj("Farm", null, new Vector3(0, 0, -50)).AddComponent<PlantationLevelMission>().levelMaps = new[] { field };

        // E5: a crane arm driven by percent; a two-step sequence of lifts, a hook rising beside the first (a parallel action).
        GameObject crane = Obj("Crane", null, new Vector3(30, 0, 0));
        var arm = Joint(Obj("Arm", crane.transform));
        var control = crane.AddComponent<JointItemTargetPercentControl>();
        control.itemList.Add(arm);
        var sequence = Obj("Sequence", null, new Vector3(40, 0, 0)).AddComponent<JointItemSequenceAction>();
        foreach (string lift in new[] { "LiftA", "LiftB" })
            sequence.sequenceAction.Add(new JointItemConfigure { jointItem = Joint(Obj(lift, sequence.transform)), targetPercent = 100 });
        sequence.sequenceActionSynchronization.Add(new JointItemParallelAction { parallelAction = { new JointItemConfigure { jointItem = Joint(Obj("Hook", sequence.transform)), targetPercent = 100 } } });

        // L23: a mover along a track (its command restarts it) and a lift between three stops.
        GameObject moverGo = Obj("Mover");
        moverGo.SetActive(false);
        var mover = moverGo.AddComponent<ItemFollowSpline>();
        mover.Spline = Spline(Obj("Track", null, new Vector3(0, 0, 40)), Vector3.zero, new Vector3(10, 0, 0), new Vector3(20, 0, 10));
        mover.Speed = 5;
        GameObject flag = Obj("Arrived", moverGo.transform);
        flag.SetActive(false);
        mover.overEvents.AddListener(() => flag.SetActive(true));
        moverGo.SetActive(true);
        var stops = Obj("LiftStops", null, new Vector3(0, 0, 60)).AddComponent<BusRoadInfo>();
        for (int i = 0; i < 3; i++) stops.list.Add(Obj("Stop" + i, stops.transform, new Vector3(0, i * 2, 0)).transform);
        GameObject liftGo = Obj("Lift", null, new Vector3(0, 0, 60));
        liftGo.AddComponent<TranslateToTarget>().pointInfo = stops;

        // L23: a gate tilting on its toggle (`menu Gate ToggleInverse`) and an arm copying its tilt; a tracker
        // on the mover; the centre of the mover and the lift; a sun on its arc from dawn to dusk.
        var gate = Obj("Gate", null, new Vector3(0, 0, 70)).AddComponent<ToggleItem>();
        gate.tweenItemRoot = gate.transform;
        gate.itemType = ToggleItem.ItemType.LocalEulerAngle;
        gate.showValue = new Vector3(60, 0, 0);
        Obj("GateArm", null, new Vector3(0, 0, 70)).AddComponent<RotateFollow>().target = gate.transform;
        var tracker = Obj("Tracker").AddComponent<TransformTrack>();
        tracker.currentPositionTransform = tracker.transform;
        tracker.targetTrackPositionTransform = moverGo.transform;
        var centre = Obj("Centre").AddComponent<TransformCenterPositionTrack>();
        centre.centerTransform = centre.transform;
        centre.itemList.AddRange(new[] { moverGo.transform, liftGo.transform });
        var sun = Obj("Sun").AddComponent<SlerpTest>();
        sun.rise = Obj("Dawn", null, new Vector3(-10, 0, 80)).transform;
        sun.set = Obj("Dusk", null, new Vector3(10, 0, 80)).transform;
        sun.mid = Obj("SunCentre", null, new Vector3(0, -1, 80)).transform;
        sun.times = 4;

        // X1: the makers' test scripts. VehicleTest cycles two vehicles under a follow camera (`menu VehicleTest
        // ChangeVehicle`); a character walks on `Horizontal` and `Vertical`; the blend-tree driver and the
        // velocity log (on a car driven by the same axes) log every frame, so they stand disabled and run
        // by their methods: `menu BlendTree animatorTest` (after `axis VerticalAni V`), `menu Truck ShowInfo`.
        var follow = Obj("FollowCamera").AddComponent<SmoothFollow>();
        Obj("AnchorPoint", follow.transform);
        follow.cameraList.Add(new SmoothFollowData { name = "Back" });
        foreach (string name in new[] { "VehicleA", "VehicleB" })
        {
            var vehicle = Obj(name, null, new Vector3(-40, 0, name == "VehicleA" ? -10 : -20)).AddComponent<VehicleMachineCtrl>();
            vehicle.cameraList = new[] { "Back" };
            vehicle.VehicleUI = Obj(name + "UI").AddComponent<VehicleUIBase>();
        }
        Obj("VehicleTest").AddComponent<VehicleTest>();
        GameObject blend = Obj("BlendTree", null, new Vector3(-40, 0, 0));
        var driver = blend.AddComponent<BendTreeTest>();
        driver.animator = blend.AddComponent<Animator>();
        driver.cc = blend.AddComponent<CharacterController>();
        driver.enabled = false;
        GameObject walker = Obj("Character", null, new Vector3(-40, 0, 10));
        walker.AddComponent<CharacterController>();
        Animation moves = walker.AddComponent<Animation>();
        foreach (string clip in new[] { "idle", "run", "strafeLeft", "strafeRight", "moveBackward", "multiShot" }) Clips(moves, clip).wrapMode = WrapMode.Loop;
        walker.AddComponent<MoveCharactor>().tripleFire = Obj("Gun", walker.transform);
        GameObject truck = Obj("Truck", null, new Vector3(-40, 0, 20));
        var velocityLog = truck.AddComponent<RigidInfo>();
        velocityLog.rigi = truck.AddComponent<Rigidbody>();
        velocityLog.enabled = false;
        truck.AddComponent<RCCCarControllerV2>();
    }

    // A joint that lifts its object from 0 to 2 along local Y at 1 a second.
    static MoveLocalItem Joint(GameObject go)
    {
        var joint = go.AddComponent<MoveLocalItem>();
        joint.itemRoot = go.transform;
        joint.yAxis = true;
        joint.actionLimit = new Vector2(0, 2);
        joint.actionSpeed = 1;
        return joint;
    }
}
