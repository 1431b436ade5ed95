// The ingame scene's mission levels (jobs L12-L18), one level prefab a kind, registered over the plain
// levels as Level/Level<n> with n the job's number, each with only the steps and objects its nodes use;
// and the prefabs their code loads or spawns: the truck (Bus/car1..6), the NPC, the buyer ("Mission"),
// the sell buttons ("SellGoodsButton" and the truck's own). The mission places lie along +x from the
// spawn, clear of the crash props, the stunt gates and the world's props; dinosaurs and trucks face them.
using JointItems;
using RootMotion.Demos;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.UI;

public static partial class IngameScene
{
    public const int PassengerLevel = 12, GoodsLevel = 13, FeedLevel = 14, ParkLevel = 15, TransportLevel = 16, PloughLevel = 17, SellLevel = 18;
    /// <summary>The first and the second place of a level's steps; the NPC of a step stands NpcOffset beside it.</summary>
    public static readonly Vector3 FirstStop = new Vector3(15f, 0f, 0f), SecondStop = new Vector3(35f, 0f, 0f), NpcOffset = new Vector3(0f, 0f, -6f);
    /// <summary>Where the truck comes; in the transport level a step then places it at TruckPlacedAt.</summary>
    public static readonly Vector3 TruckAt = new Vector3(20f, 0f, 0f), TruckPlacedAt = new Vector3(25f, 0f, 0f), ParkAt = new Vector3(40f, 0f, 0f), FieldAt = new Vector3(25f, 0f, 0f);
    /// <summary>The buyers stand beside the way; each one's parking spot is on the way, 4 in front of it.</summary>
    public static readonly Vector3[] BuyersAt = { new Vector3(40f, 0f, -4f), new Vector3(60f, 0f, -4f), new Vector3(80f, 0f, -4f) };
    public const int FieldPatches = 2, CellsPerPatch = 6;
    // Dinosaurs and trucks start facing +x, toward the mission places.
    static readonly Quaternion Facing = Quaternion.Euler(0f, 90f, 0f);

    static GameObject npc;

    // A level that starts with the dinosaur's spawn; the truck levels too, as a time-out cages the dinosaur.
    static GameObject DinosaurLevel()
    {
        GameObject level = Level(false);
        level.GetComponentInChildren<DinosaurLoader>(true).position.rotation = Facing;
        return level;
    }

    // The dinosaur's driving controls: the joystick and three buttons (the meat lure hides the fourth).
    static partial void BuildMissions(CarParkGameRule rule)
    {
        Transform hud = rule.uiCtrl.screenCanvas.transform;
        rule.uiCtrl.ctrls = new[] { rule.uiCtrl.ctrls[0], Obj("Control2", hud), Obj("Control3", hud), Obj("Control4", hud) };
    }

    static partial void RegisterMissionLevels()
    {
        foreach (string key in Main.Sington().GetKeysBySchema("Car"))
        {
            MissionParts(Resources.Load<GameObject>("Bus/" + key), int.Parse(key.Substring(8)) % 2 == 0);
        }
        npc = Npc();
        GameObject truck = Truck();
        for (int car = 1; car <= 6; car++)
        {
            Engine.AddAsset("Bus/car" + car, truck);
        }
        Engine.AddAsset("SellGoodsButton", SellButton<ReceiveGoodUIControl>("SellGoodsButton").gameObject);
        Engine.AddAsset("Mission", Buyer());
        Engine.AddAsset("Level/Level" + PassengerLevel, PassengerMission());
        Engine.AddAsset("Level/Level" + GoodsLevel, GoodsMission());
        Engine.AddAsset("Level/Level" + FeedLevel, FeedMission());
        Engine.AddAsset("Level/Level" + ParkLevel, ParkMission());
        Engine.AddAsset("Level/Level" + TransportLevel, TransportMission());
        Engine.AddAsset("Level/Level" + PloughLevel, PloughMission());
        Engine.AddAsset("Level/Level" + SellLevel, SellMission());
        Engine.AddAsset("Level/Level" + WalkLevel, WalkMission());
    }

    // What the missions use on each dinosaur: its diet (even-numbered ones eat meat), the rider's seat,
    // the bag for goods, and the walk that takes it aboard a truck (off until a lure starts it).
    static void MissionParts(GameObject dinosaur, bool meat)
    {
        dinosaur.GetComponent<PartyBus>().foodClassis = meat ? PartyBus.FoodClassis.Meat : PartyBus.FoodClassis.Plant;
        DinosourMachineCon machine = dinosaur.GetComponent<DinosourMachineCon>();
        machine.sit.sitPosition = Ui.Add(machine.sit.transform, "SitPosition").transform;
        machine.sit.sitPosition.localPosition = new Vector3(0f, 2f, 0f);
        machine.sit.sitData_FullBodyBipedIK = machine.sit.gameObject.AddComponent<FullBodyBipedIK>();
        machine.sit.oldData_FullBodyBipedIK = machine.sit.gameObject.AddComponent<FullBodyBipedIK>();
        machine.dinosaurBag = Ui.Add<DinosaurBag>(dinosaur.transform, "Bag");
        machine.dinosaurBag.leftPos = Ui.Add(machine.dinosaurBag.transform, "BagPos").transform;
        DinosaurAI walk = dinosaur.AddComponent<DinosaurAI>();
        walk.cc = dinosaur.GetComponent<CharacterController>();
        walk.animator = dinosaur.GetComponent<Animator>();
        walk.enabled = false;
    }

    // A villager who can walk, be seated and carry a good.
    static GameObject Npc()
    {
        GameObject person = Engine.Prefab("NPC");
        NPCPersonControl control = person.AddComponent<NPCPersonControl>();
        control.animator = person.AddComponent<Animator>();
        control.characterController = person.AddComponent<CharacterController>();
        control.characterController.radius = 0.3f;
        control.fullBodyBipedIK = person.AddComponent<FullBodyBipedIK>();
        control.interactionSystem = person.AddComponent<InteractionSystem>();
        control.holdPoint = Ui.Add(person.transform, "Hold").transform;
        control.pickUpBox = person.AddComponent<PickUpBox>();
        control.pickUpBox.interactionSystem = control.interactionSystem;
        control.pickUpBox.holdPoint = control.holdPoint;
        return person;
    }

    // The truck (facing its local +z): a body, wheels, a cab with the part that parks ("ParkCube", the one part
    // tagged Player), a bed with two goods, a cage with its door, ladder and food, meat behind it that
    // lures a dinosaur aboard, a trailer, and a plough (closed) with its button.
    static GameObject Truck()
    {
        GameObject car = Engine.Prefab("Truck");
        car.tag = "Player";
        car.AddComponent<Rigidbody>();
        car.AddComponent<RCCCarControllerV2>();
        car.AddComponent<FreshCarColliders>().colliders = new Collider[] { Box(car.transform, "Body", new Vector3(0f, 1f, 0f), new Vector3(3f, 2f, 8f), false) };
        DinosaurCarContral cage = car.AddComponent<DinosaurCarContral>();
        cage.DinosaurPosition = At(car.transform, "DinosaurPosition", new Vector3(0f, 0f, -2f)).transform;
        cage.food = At(car.transform, "Food", new Vector3(0f, 1f, -2f), false);
        cage.ladder = At(car.transform, "Ladder", new Vector3(0f, 0f, -5f), false);
        cage.playerFood = At(car.transform, "PlayerFood", new Vector3(0f, 0f, -9f), false);
        Box(cage.playerFood.transform, "MeatTrigger", Vector3.zero, Vector3.one * 3f, true).gameObject.AddComponent<DinosaurMeatTrigger>();
        Ui.Tween(At(car.transform, "CageDoor", new Vector3(0f, 1f, -4f)), "cagedoor", true);
        Ui.Add<RCCTruckTrailer>(car.transform, "Trailer").gameObject.AddComponent<Rigidbody>();

        GoodTriger load = Box(car.transform, "Cargo", new Vector3(0f, 1f, -1f), new Vector3(3f, 2f, 4f), true).gameObject.AddComponent<GoodTriger>();
        load.sellGoodsUI = SellButton<SellGoodsUICtrl>("SellGoodsUI");
        for (int i = 0; i < 2; i++)
        {
            BoxCollider good = Box(car.transform, "Good" + (i + 1), new Vector3(i - 0.5f, 1f, -1f), Vector3.one * 0.5f, false);
            good.gameObject.AddComponent<Rigidbody>();
            good.gameObject.tag = "Goods";
        }

        PlantationClearer plough = car.AddComponent<PlantationClearer>();
        plough.roadCenterRoot = At(car.transform, "PloughRoot", new Vector3(0f, 0f, -4f)).transform;
        plough.roadCenter = Ui.Add(plough.roadCenterRoot, "RoadCenter").transform;
        plough.roadLeftPoint = Ui.Add(plough.roadCenterRoot, "RoadLeft").transform;
        plough.roadRightPoint = Ui.Add(plough.roadCenterRoot, "RoadRight").transform;
        plough.roadSkidmarksPrefab = Engine.Prefab("PloughMarks").AddComponent<RCCSkidmarks>();
        plough.particlesRoot = plough.roadCenterRoot;
        plough.particles = new[] { Ui.Add<ParticleSystem>(plough.roadCenterRoot, "Dust") };
        plough.colterItemPercentState = new Vector2(0f, 100f);
        plough.inOpen = false;
        RotateLocalItem colter = Ui.Add<RotateLocalItem>(plough.roadCenterRoot, "Colter");
        colter.itemRoot = colter.transform;
        colter.xAxis = true;
        colter.actionLimit = new Vector2(0f, 60f);
        colter.actionSpeed = 60f;
        plough.colterItem = colter;
        Box(car.transform, "Blade", new Vector3(0f, 0.5f, -5f), new Vector3(3f, 1f, 1f), true).gameObject.AddComponent<PlantationTrigger>();
        Transform panel = Ui.Add<Canvas>(car.transform, "TruckUI").transform;
        Ui.Button(panel, "Plough", plough, "ToggleClearer");

        Box(car.transform, "ParkCube", new Vector3(0f, 1f, 2f), Vector3.one * 2f, true).gameObject.tag = "Player";
        // Four wheels, each telling what it rolls onto.
        for (int i = 0; i < 4; i++)
        {
            GameObject wheel = At(car.transform, "Wheel" + (i + 1), new Vector3(i % 2 == 0 ? -1.3f : 1.3f, 0.5f, i < 2 ? 3f : -3f));
            wheel.AddComponent<WheelCollider>();
            wheel.AddComponent<WheelColiiderEnter>();
        }
        return car;
    }

    // A sell button over a good (T's OnBuy), with its "Sell" label and arrows.
    static T SellButton<T>(string name) where T : Component
    {
        GameObject button = Engine.Prefab(name);
        button.AddComponent<Image>();
        button.AddComponent<Button>();
        T ui = button.AddComponent<T>();
        Ui.Call(button, ui, "OnBuy");
        GameObject tip = Ui.Text(button.transform, "Sell", "Sell").gameObject;
        GameObject arrows = Ui.Add(button.transform, "Arrows");
        if (ui is ReceiveGoodUIControl receive)
        {
            button.AddComponent<SceneUIItem>();
            receive.tip = tip;
            receive.arrows = arrows;
        }
        else if (ui is SellGoodsUICtrl sell)
        {
            sell.tip = tip;
            sell.arrows = arrows;
        }
        return ui;
    }

    // A roadside buyer: a person with a think bubble, a hand to take the good, and in front of it the
    // spot where the truck parks.
    static GameObject Buyer()
    {
        GameObject buyer = Engine.Prefab("Mission");
        buyer.AddComponent<BoxCollider>().size = new Vector3(14f, 4f, 12f);
        buyer.GetComponent<BoxCollider>().isTrigger = true;
        SellGoodMission mission = buyer.AddComponent<SellGoodMission>();
        GameObject person = At(buyer.transform, "People", Vector3.zero, false);
        person.AddComponent<Animator>();
        Ui.Add<SkinnedMeshRenderer>(person.transform, "Body");
        mission.peopleList = new[] { person };
        mission.skins = new Texture[] { Resources.Load<Texture>("Skin/people1") };
        mission.getTarget = At(person.transform, "Hand", new Vector3(0f, 1f, 0f)).transform;
        mission.peopleThink = Ui.Add<Image>(buyer.transform, "Think");
        mission.flist = new Sprite[10];
        for (int i = 0; i < 10; i++)
        {
            mission.flist[i] = Resources.Load<Sprite>("Icon/good" + (i + 1));
        }
        mission.happyFaceSprite = Resources.Load<Sprite>("Icon/happy");
        mission.sadFaceSprite = Resources.Load<Sprite>("Icon/sad");
        mission.geteffect = Ui.Add<ParticleSystem>(buyer.transform, "Effect");
        mission.parkTriger = ParkSpot(buyer.transform, new Vector3(0f, 0f, 4f)).AddComponent<EasyParkTrigger>();
        return buyer;
    }

    // A spot where a car counts as parked once it stands still inside (ParkArea_Carry over a ParkTriger, which sees the parts tagged Player).
    static GameObject ParkSpot(Transform parent, Vector3 at, bool active = true)
    {
        GameObject spot = At(parent, "ParkSpot", at, active);
        ParkArea_Carry area = spot.AddComponent<ParkArea_Carry>();
        area.center = Box(spot.transform, "Center", Vector3.zero, new Vector3(8f, 4f, 6f), true).gameObject.AddComponent<ParkTriger>();
        return spot;
    }

    // L12: an NPC waits at the first stop, walks over and rides the dinosaur to the second, and gets off.
    static GameObject PassengerMission()
    {
        GameObject level = DinosaurLevel();
        GetOnNode on = Stop<GetOnNode>(level, FirstStop);
        on.nPCLoaderNode = NpcSpot(on.transform);
        on.movePos = At(on.transform, "MovePos", FirstStop + NpcOffset / 2f);
        on.view = At(on.transform, "View", FirstStop);
        on.peopleThink = Ui.Add<Image>(on.transform, "Think");
        on.thinkRoot = on.peopleThink.gameObject;
        on.happyFaceSprite = Resources.Load<Sprite>("Icon/happy");
        GetOffNode off = Stop<GetOffNode>(level, SecondStop);
        off.movePos = At(off.transform, "MovePos", SecondStop + NpcOffset / 2f);
        off.view = At(off.transform, "View", SecondStop);
        off.peopleThink = Ui.Add<Image>(off.transform, "Think");
        off.thinkRoot = off.peopleThink.gameObject;
        off.happyFaceSprite = on.happyFaceSprite;
        off.geteffect = Ui.Add<ParticleSystem>(off.transform, "Effect");
        Node<CompleteLevelNode>("CompleteLevelNode", level);
        return level;
    }

    // L13: an NPC at the stop holds out a good (one of three, at random) to sell to the dinosaur.
    static GameObject GoodsMission()
    {
        GameObject level = DinosaurLevel();
        RecieveGoodsNode node = Stop<RecieveGoodsNode>(level, FirstStop);
        node.nPCLoaderNode = NpcSpot(node.transform);
        node.movePos = At(node.transform, "MovePos", FirstStop + NpcOffset / 2f);
        node.view = At(node.transform, "View", FirstStop);
        node.peopleThink = Ui.Add<Image>(node.transform, "Think");
        node.thinkRoot = node.peopleThink.gameObject;
        node.happyFaceSprite = Resources.Load<Sprite>("Icon/happy");
        node.geteffect = Ui.Add<ParticleSystem>(node.transform, "Effect");
        GameObject good = At(node.transform, "Good", FirstStop + NpcOffset + new Vector3(1f, 1f, 0f));
        good.AddComponent<BoxCollider>().size = Vector3.one * 0.5f;
        good.AddComponent<Rigidbody>();
        node.goodItem = good.AddComponent<FoodItem>();
        node.goodItem.interactionObject = good.AddComponent<InteractionObject>();
        node.goodItem.pivot = Ui.Add(good.transform, "Pivot").transform;
        FoodInfo info = good.AddComponent<FoodInfo>();
        info.addRandomFood = true;
        info.foods = new GameObject[3];
        node.flist = new Sprite[3];
        for (int i = 0; i < 3; i++)
        {
            info.foods[i] = At(good.transform, "Food" + (i + 1), good.transform.position, false);
            node.flist[i] = Resources.Load<Sprite>("Icon/food" + (i + 1));
        }
        Node<CompleteLevelNode>("CompleteLevelNode", level);
        return level;
    }

    // L14: a food spot showing grass or meat for the dinosaur's diet, then a feeding place that pays.
    static GameObject FeedMission()
    {
        GameObject level = DinosaurLevel();
        FoodMissionItem2 spot = Stop<FoodMissionItem2>(level, FirstStop);
        spot.foodRoot = At(spot.transform, "Food", FirstStop);
        spot.meatFoods = new[] { At(spot.foodRoot.transform, "Meat1", FirstStop), At(spot.foodRoot.transform, "Meat2", FirstStop) };
        spot.grassFoods = new[] { At(spot.foodRoot.transform, "Grass1", FirstStop), At(spot.foodRoot.transform, "Grass2", FirstStop) };
        spot.view = At(spot.transform, "View", FirstStop);
        spot.getFoodParticle = Ui.Add<ParticleSystem>(spot.transform, "Effect");
        DinosaurFoods feed = Stop<DinosaurFoods>(level, SecondStop);
        feed.foods.AddRange(new[] { At(feed.transform, "Meat1", SecondStop, false), At(feed.transform, "Meat2", SecondStop, false), At(feed.transform, "Plant", SecondStop, false) });
        feed.light = At(feed.transform, "Light", SecondStop);
        feed.particles = Ui.Add<ParticleSystem>(feed.transform, "Dust");
        Node<CompleteLevelNode>("CompleteLevelNode", level);
        return level;
    }

    // L15: the truck comes; stopping it in the marked spot wins. Last, a tip for a truck already in the
    // spot at the level's start (it is not, so the step only waits).
    static GameObject ParkMission()
    {
        GameObject level = DinosaurLevel();
        TruckNode(level, false);
        DinosaurCarParkNode park = Node<DinosaurCarParkNode>("DinosaurCarParkNode", level);
        park.stopPoint = ParkSpot(park.transform, ParkAt, false);
        park.stopPoint.AddComponent<EasyParkTrigger>();
        park.stopPoint.AddComponent<CarParkTrigger>().dcp = park;
        TriggerTipNode tip = Node<TriggerTipNode>("TriggerTipNode", level);
        tip.areaTrigger = park.stopPoint.GetComponent<ParkArea_Carry>().center;
        tip.tip = Ui.Text(tip.transform, "AreaTip", "Park in the spot.").gameObject;
        return level;
    }

    // L16: the dinosaur and a prepared truck, which a step places; the meat behind it lures the dinosaur
    // aboard, into the cage; then the screen fades to the truck, and a last step that does nothing.
    static GameObject TransportMission()
    {
        GameObject level = DinosaurLevel();
        TruckNode(level, true);
        SetCarPositionNode place = Node<SetCarPositionNode>("SetCarPositionNode", level);
        place.transform.position = TruckPlacedAt;
        place.transform.rotation = Facing;
        place.view = Ui.Add<MeshRenderer>(place.transform, "View").gameObject;
        DinosaurCarParkNode park = Node<DinosaurCarParkNode>("DinosaurCarParkNode", level);
        park.stopPoint = Box(park.transform, "Cage", TruckPlacedAt + Facing * new Vector3(0f, 0f, -2f), Vector3.one * 2f, true).gameObject;
        park.stopPoint.SetActive(false);
        park.stopPoint.AddComponent<CarParkTrigger>().dcp = park;
        Node<AnimatonChangeLoader>("AnimatonChangeLoader", level);
        Node<NoUseNode>("NoUseNode", level);
        return level;
    }

    // L17: the truck's plough and a field of two patches of cells along its way; 99 % tilled wins.
    static GameObject PloughMission()
    {
        GameObject level = DinosaurLevel();
        TruckNode(level, false);
        PloughNode plough = Node<PloughNode>("PloughNode", level);
        plough.view = At(plough.transform, "View", FieldAt);
        plough.mapPoint = At(plough.transform, "MapPoint", FieldAt);
        plough.plantationLevelMission = At(level.transform, "Field", FieldAt).AddComponent<PlantationLevelMission>();
        plough.plantationLevelMission.transform.rotation = Facing;
        plough.plantationLevelMission.autoLoad = true;
        PlantationLevelMap map = At(plough.plantationLevelMission.transform, "FieldMap", FieldAt).AddComponent<PlantationLevelMap>();
        map.landSurface = Engine.Prefab("Land");
        map.prefabLoader = map.gameObject.AddComponent<PlantationMissionPrefabLoader>();
        // A patch's cells run along its y, which the field's map turns onto the field's forward (+x).
        PlantationMission patch = Engine.Prefab("Patch").AddComponent<PlantationMission>();
        for (int i = 0; i < CellsPerPatch; i++)
        {
            BoxCollider cell = Box(patch.transform, "Cell" + (i + 1), new Vector3(0f, 3f * i, 0f), new Vector3(3f, 2f, 2f), true);
            cell.gameObject.tag = "Goods";
            patch.missionTrigger.Add(cell);
        }
        patch.number = CellsPerPatch;
        map.prefabLoader.defaultPrefab = patch;
        for (int i = 0; i < FieldPatches; i++)
        {
            map.levelDatas.Add(new PlantationLevelMapData { prefabName = "Patch", localPositon = new Vector3(0f, 3f * CellsPerPatch * i, 0f) });
        }
        plough.plantationLevelMission.levelMaps = new[] { map };
        Node<CompleteLevelNode>("CompleteLevelNode", level);
        return level;
    }

    // L18: the truck with its goods, and three buyers along its way, one at a time.
    static GameObject SellMission()
    {
        GameObject level = DinosaurLevel();
        TruckNode(level, false);
        Transform buyers = Ui.Add<SellLevelMission>(level.transform, "Buyers").transform;
        for (int i = 0; i < BuyersAt.Length; i++)
        {
            At(buyers, "Buyer" + (i + 1), BuyersAt[i]).AddComponent<SellMissionChanger>().good = i + 1;
        }
        return level;
    }

    static void TruckNode(GameObject level, bool loadDinosaur)
    {
        LoaderCar loader = Node<LoaderCar>("LoaderCar", level);
        loader.transform.position = TruckAt;
        loader.transform.rotation = Facing;
        loader.gameObject.AddComponent<MeshRenderer>();
        loader.dire = Ui.Add<MeshRenderer>(loader.transform, "Direction").gameObject;
        loader.isLoadDinosaur = loadDinosaur;
    }

    // A step at a place, entered through a trigger of 4 x 4 x 4.
    static T Stop<T>(GameObject level, Vector3 at) where T : MissionNode
    {
        T node = Node<T>(typeof(T).Name, level);
        node.transform.position = at;
        node.gameObject.AddComponent<BoxCollider>().size = Vector3.one * 4f;
        node.GetComponent<BoxCollider>().isTrigger = true;
        return node;
    }

    static NPCLoaderNode NpcSpot(Transform node)
    {
        NPCLoaderNode spot = At(node, "NPCSpot", node.position + NpcOffset).AddComponent<NPCLoaderNode>();
        spot.npcPrefabs = new[] { npc.GetComponent<NPCPersonControl>() };
        return spot;
    }

    static GameObject At(Transform parent, string name, Vector3 position, bool active = true)
    {
        GameObject go = Ui.Add(parent, name);
        go.transform.localPosition = parent.InverseTransformPoint(position);
        go.SetActive(active);
        return go;
    }

    static BoxCollider Box(Transform parent, string name, Vector3 localPosition, Vector3 size, bool trigger)
    {
        GameObject go = Ui.Add(parent, name);
        go.transform.localPosition = localPosition;
        return Box(go, Vector3.zero, size, trigger);
    }
}
