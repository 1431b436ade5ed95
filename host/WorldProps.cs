// The ingame scene's world (jobs L19-L22, L24): the ground under a thin footprint layer, the print pool and
// the dinosaurs' feet, stepped by their walk clip (WalkClip); breakable props (a lamp, a crate, a parked car
// with its alarm lamp, a sandbag ruin); an orc with its look target, a walking animal at a fence, a traffic sensor and its points; the map skin
// (SceneChanger, its materials, the "Directional light" and the scene data's textures) and a road rebuilt
// from a saved layout; the black fade canvas.
using TypeSafe;
using UnityEngine;
using UnityEngine.UI;

public static partial class IngameScene
{
    public static readonly Vector3 LampAt = new Vector3(60f, 0f, -20f), CrateAt = new Vector3(66f, 0f, -20f),
        RuinAt = new Vector3(72f, 0f, -20f), CarAt = new Vector3(78f, 0f, -20f), FenceAt = new Vector3(90f, 0f, -20f),
        SensorAt = new Vector3(50f, 0f, -40f), OrcAt = new Vector3(50f, 0f, -20f), WalkerAt = new Vector3(40f, 0f, -30f), RoadAt = new Vector3(0f, 0f, -300f);
    /// <summary>Distances of the traffic points from the sensor.</summary>
    public static readonly float[] TrafficPoints = { 4f, 8f, 30f };

    static partial void BuildWorld(CarParkGameRule rule)
    {
        // L22: the light first, so SceneChanger's Awake finds it.
        Add<Light>("Directional light", null).intensity = 0.8f;
        SceneChanger skin = Add<SceneChanger>("SceneChanger", null);
        skin.road = Mat("Road"); skin.cliff = Mat("Cliff"); skin.two = Mat("Two"); skin.ground = Mat("Ground"); skin.bottom = Mat("Bottom");
        foreach (string key in Main.Sington().GetKeysBySchema("SceneData"))
        {
            foreach (string part in new[] { "road", "cliff", "two", "ground", "bottom" })
            {
                string path = "SceneTex/" + key + "_" + part;
                Engine.AddAsset(path, new Texture2D(1, 1) { name = path });
            }
        }
        GameObject tile = Engine.Prefab("RoadTile");
        tile.AddComponent<Map>();
        for (int i = 0; i < 4; i++)
        {
            Ui.Add<MeshRenderer>(tile.transform, i.ToString());
        }
        RoadMapCreator road = Add<RoadMapCreator>("Road", null);
        road.maps = new[] { tile };
        road.startMap = road.endMap = tile;
        road.mapsName.Add(tile.name);
        road.mapsPosition.Add(RoadAt + new Vector3(0f, 0f, -130f));
        road.mapsAnlge.Add(Vector3.zero);
        road.startMapPosition = RoadAt;
        road.endMapPosition = RoadAt + new Vector3(0f, 0f, -260f);
        road.endMapAngle = new Vector3(0f, 180f, 0f);

        // L19: the ground (raycast by the feet) under a thin trigger that a foot enters when it steps.
        GameObject ground = Obj("Ground", null);
        ground.layer = (int)SRLayers.Ground;
        Box(ground, new Vector3(0f, -0.6f, 0f), new Vector3(1000f, 1f, 1000f), false);
        GameObject steps = Obj("FootPrintTrigger", ground.transform);
        steps.layer = (int)SRLayers.FootPrintTrigger;
        Box(steps, Vector3.zero, new Vector3(1000f, 0.2f, 1000f), true);
        FootPrintManager prints = Add<FootPrintManager>("FootPrints", null);
        prints.triangleFootModel = prints.footModel = Engine.Prefab("TriangleFoot");
        prints.circularFootModel = Engine.Prefab("CircleFoot");
        foreach (string key in Main.Sington().GetKeysBySchema("Car"))
        {
            GameObject dinosaur = Resources.Load<GameObject>("Bus/" + key);
            dinosaur.AddComponent<DinosaurFootSound>();
            Transform left = Foot(dinosaur, "LeftFoot", -0.5f, true, prints.footModel);
            dinosaur.AddComponent<WalkClip>().feet = new[] { left, Foot(dinosaur, "RightFoot", 0.5f, false, prints.footModel) };
        }

        // L20: a lamp (a trigger until knocked), a sleeping crate, a parked car that wheels crush, a sandbag ruin.
        GameObject lamp = Obj("StreetLamp", null);
        lamp.transform.position = LampAt;
        Box(lamp, new Vector3(0f, 3f, 0f), new Vector3(0.5f, 6f, 0.5f), true);
        RoadLight light = lamp.AddComponent<RoadLight>();
        light.islight = light.addForce = true;

        GameObject crate = Obj("Crate", null);
        crate.transform.position = CrateAt;
        Box(crate, Vector3.zero, Vector3.one, false);
        crate.AddComponent<Rigidbody>();
        crate.AddComponent<HitedBox>().addForce = true;

        CarItem car = Add<CarItem>("ParkedCar", null);
        car.transform.position = CarAt;
        Box(car.gameObject, Vector3.zero, new Vector3(2f, 1.5f, 4f), false);
        car.normalState = Obj("CarBody", car.transform);
        car.breakState = Engine.Prefab("CarBroken");
        car.par = Add<ParticleSystem>("Explosion", car.transform);
        AlarmLamp alarm = Add<AlarmLamp>("AlarmLamp", car.transform);
        alarm.light = alarm.gameObject.AddComponent<LensFlare>();

        GameObject sandbag = Obj("SandBag1", Obj("SandBag", null).transform);
        sandbag.transform.position = RuinAt;
        Box(sandbag, Vector3.zero, Vector3.one, false);
        RoadDyItem bag = sandbag.AddComponent<RoadDyItem>();
        bag.itemName = "SandBag";
        RelevanceRuin ruin = sandbag.AddComponent<RelevanceRuin>();
        ruin.reobj = Engine.Prefab("SandBagBroken");
        ruin.reobj.AddComponent<Rigidbody>();
        bag.crashEvent.AddListener(ruin.Replace);

        // L21: an orc that looks about and whistles, a label over its head facing the camera, its sight trigger.
        GameObject orc = Obj("Orc", null);
        orc.transform.position = OrcAt;
        OrcSitIK ik = orc.AddComponent<OrcSitIK>();
        ik.animator = orc.AddComponent<Animator>();
        orc.AddComponent<AudioSource>();
        ik.orcSounds = orc.AddComponent<OrcSounds>();
        ik.orcSounds.clips = new[] { Clip("OrcWalk1"), Clip("OrcWalk2"), Clip("OrcWhistle") };
        LookAtIk look = Add<LookAtIk>("LookTarget", orc.transform);
        look.transform.localPosition = new Vector3(0f, 1.5f, 2f);
        ik.lookTargetPosition = look.transform;
        // On a child after the look target, so its Start reads the target's rest position once that is set.
        OrcBodyIkContral body = Add<OrcBodyIkContral>("Body", orc.transform);
        body.lookatPos = look;
        body.cloneBodyPos = body.transform;
        Add<ScoreOnObjHead>("Label", orc.transform).transform.localPosition = new Vector3(0f, 2.5f, 0f);
        Box(Add<NpcAiTrigger>("Sight", orc.transform).gameObject, Vector3.zero, new Vector3(6f, 2f, 6f), true);

        // A wandering animal at a fence, and a traffic car's sensor with the points around it.
        GameObject fence = Obj("Fence", null);
        fence.tag = "weilan";
        fence.transform.position = FenceAt;
        Box(fence, Vector3.zero, new Vector3(10f, 2f, 1f), true);
        GameObject animal = Obj("Animal", null);
        animal.transform.position = FenceAt;
        animal.AddComponent<CharacterController>();
        AILocomotion walk = animal.AddComponent<AILocomotion>();
        walk.maxSpeed = 1f;
        animal.AddComponent<SteeringForWander>();
        walk.animal = Obj("AnimalModel", animal.transform);
        AnimationClip clip = new AnimationClip { name = "walk", wrapMode = WrapMode.Loop };
        walk.animal.AddComponent<Animation>().AddClip(clip, "walk");
        animal.AddComponent<AnimalTrigger>();

        GameObject traffic = Obj("TrafficCar", null);
        traffic.transform.position = SensorAt;
        traffic.AddComponent<Rigidbody>().isKinematic = true;
        GameObject sensor = Obj("Sensor", traffic.transform);
        sensor.AddComponent<SphereCollider>().isTrigger = true;
        sensor.AddComponent<AreaSensor>();
        for (int i = 0; i < TrafficPoints.Length; i++)
        {
            GameObject point = Obj("TrafficPoint" + (i + 1), null);
            point.tag = "TrafficInfoPoint";
            point.layer = (int)SRLayers.TrafficPoint;
            point.transform.position = SensorAt + new Vector3(TrafficPoints[i], 0f, 0f);
            Box(point, Vector3.zero, Vector3.one * 0.5f, true);
        }

        // L24: the black fade canvas, found by its tag.
        GameObject black = Obj("BlackCanvas", null);
        black.tag = "BlackCanvas";
        black.AddComponent<Canvas>().sortingOrder = -1;
        black.AddComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
        black.AddComponent<BlackCanvas>();

        // L24: a back light that lights while the dinosaur turns its way, a scrolling water texture, one
        // of the pitfalls shown at random, the sea's sound.
        Add<SpriteRenderer>("BackLight", null).gameObject.AddComponent<BackLight>().isRight = true;
        Add<moveee>("Water", null).me = Mat("Water");
        RandomPitfall pitfalls = Add<RandomPitfall>("Pitfalls", null);
        pitfalls.fitfalls = new[] { Obj("Pitfall1", pitfalls.transform), Obj("Pitfall2", pitfalls.transform) };
        Add<SceneSoundPlay>("SeaSound", null);
    }

    /// <summary>L21's level: the dinosaur, then the food spot a person walks to (its `setGrabFootIK` command);
    /// there the screen fades, the person is gone and the spot's step completes. The person greets with a
    /// random voice (MaleRandomSound).</summary>
    public const int WalkLevel = 19;

    static GameObject WalkMission()
    {
        GameObject level = DinosaurLevel();
        FoodPositionNode spot = Node<FoodPositionNode>("FoodSpot", level);
        spot.transform.position = WalkerAt + new Vector3(0f, 0f, -4f);
        NPCContral walker = Add<NPCContral>("Walker", level.transform);
        walker.transform.position = WalkerAt;
        walker.animator = walker.gameObject.AddComponent<Animator>();
        walker.cc = walker.gameObject.AddComponent<CharacterController>();
        walker.speed = 20f;
        walker.dis = Obj("Spot", spot.transform);
        walker.gameObject.AddComponent<AudioSource>();
        walker.maleSounds = walker.gameObject.AddComponent<MaleRandomSound>();
        walker.maleSounds.clips = new[] { Clip("Male1"), Clip("Male2") };
        return level;
    }

    // A stepping foot of the dinosaur (it stamps its own print and its hind foot's); feet rest above the footprint layer.
    static Transform Foot(GameObject dinosaur, string name, float x, bool left, GameObject model)
    {
        GameObject foot = Ui.Add(dinosaur.transform, name);
        foot.transform.localPosition = new Vector3(x, 0.5f, 0.8f);
        SphereCollider sole = foot.AddComponent<SphereCollider>();
        sole.radius = 0.15f;
        sole.isTrigger = true;
        FootPrintCreater creater = foot.AddComponent<FootPrintCreater>();
        creater.isleft = left;
        creater.footPrintCreater = creater;
        creater.layer = 1 << (int)SRLayers.Ground;
        creater.footModel = model;
        creater.scaleSize = Vector3.one;
        creater.follow = Ui.Add<FootPrintFollow>(dinosaur.transform, name + "Hind");
        creater.follow.transform.localPosition = new Vector3(x, 0.5f, -0.8f);
        creater.follow.layer = creater.layer;
        creater.follow.footModel = model;
        creater.follow.scaleSize = Vector3.one;
        return foot.transform;
    }

    static BoxCollider Box(GameObject go, Vector3 center, Vector3 size, bool trigger)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.center = center;
        box.size = size;
        box.isTrigger = trigger;
        return box;
    }

    static Material Mat(string name) => new Material((Shader)null) { name = name };

    static AudioClip Clip(string name) => AudioClip.Create(name, 44100, 1, 44100, false);
}
