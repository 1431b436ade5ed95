// Free mode and the level extras in the host's ingame scene. In every level: behind the spawn, two
// sandbag stunt gates and a slow-motion ramp (StuntTrigger), and a poison barrel with a lightning and a
// cage trap beside it (RoadDyItems whose crash event calls HitEvents.Onpoison, OnInjured or OnCaged, as
// the inspector wires them). For free mode: the dinosaurs' first
// places, and in the free-mode UI (the rule's FlyReward, shown only in free mode) the flying gift with
// its dialog, the fuel HUD and the Result button. It registers Level/FreeModeLevel (a checkpoint and a
// food checkpoint, each inside the zone that starts it), OilAddCanvas, and gives each dinosaur its big
// trigger (layer CarGreatTrigger).
using TypeSafe;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class IngameScene
{
    /// <summary>The first sandbag gate, behind the level's spawn (the dinosaur backs into it); the second
    /// is 10 further back, the ramp 20, the poison barrel 50.</summary>
    public static readonly Vector3 StuntGateAt = new Vector3(0f, 0f, -20f);
    public static readonly Vector3 HazardAt = StuntGateAt - new Vector3(0f, 0f, 50f);
    /// <summary>The lightning and the cage trap, beside the poison barrel.</summary>
    public static readonly Vector3 LightningAt = HazardAt - new Vector3(8f, 0f, 0f), CageAt = HazardAt + new Vector3(8f, 0f, 0f);
    /// <summary>The free-mode checkpoint and food checkpoint, straight on from the place of the dinosaur a
    /// fresh save drives (Dinosaur2, the second place).</summary>
    public static readonly Vector3 CheckPointAt = LoadPosition(1) + new Vector3(0f, 0f, 40f);
    public static readonly Vector3 FoodPointAt = LoadPosition(1) + new Vector3(0f, 0f, 100f);
    /// <summary>The side of a mission's zone; the mission's own spot is 4.</summary>
    public const float ZoneSize = 30f;

    public static Vector3 LoadPosition(int i) => new Vector3(130f + 10f * i, 0f, 0f);

    static partial void BuildFreeMode(CarParkGameRule rule)
    {
        for (int i = 0; i < Main.Sington().GetKeysBySchema("Car").Count; i++)
        {
            rule.dinosaurLoadPosition.Add(Trigger(Obj("LoadPosition" + (i + 1), null), LoadPosition(i), 0f).AddComponent<DinosaurLoadPosition>());
        }
        Gate("SandBag1", "SandBag", StuntGateAt, false);
        Gate("SandBag2", "SandBag", StuntGateAt - new Vector3(0f, 0f, 10f), false);
        Gate("Ramp", "Ramp", StuntGateAt - new Vector3(0f, 0f, 20f), true);
        Hazard("PoisonBarrel", HazardAt, hits => hits.Onpoison);
        Hazard("Lightning", LightningAt, hits => hits.OnInjured);
        Hazard("CageTrap", CageAt, hits => hits.OnCaged);

        Transform free = rule.FlyReward.transform;
        FlyRewards fly = free.gameObject.AddComponent<FlyRewards>();
        fly.gift = Btn("Gift", free, fly.OnGiftClick).gameObject;
        free.gameObject.AddComponent<FlyRewardsDemo>().FlyRewardsAciton = fly;
        DialogPanel dialog = Add<DialogPanel>("FlyRewardDialog", free, false);
        dialog.infoText = Txt("DialogText", dialog.transform);
        dialog.okText = Txt("OkText", Btn("DialogOk", dialog.transform, dialog.OnOk).transform);
        dialog.cancelButton = Btn("DialogCancel", dialog.transform, dialog.OnCancel).gameObject;
        dialog.cancelText = Txt("CancelText", dialog.cancelButton.transform);
        free.gameObject.AddComponent<FlyRewardControl>().dialogPanel_FlyReward = dialog;

        OiShowlPanel fuel = Tweened("FuelHUD", free, "FreeCrashUIMove", true).AddComponent<OiShowlPanel>();
        fuel.pesentText = Txt("FuelPercent", fuel.transform);
        fuel.pesentImage = Add<Image>("FuelFill", fuel.transform);
        fuel.remainText = Txt("FuelTime", fuel.transform);
        Btn("Result", free, rule.OnResult);
    }

    static partial void RegisterFreeModeLevel()
    {
        foreach (string car in Main.Sington().GetKeysBySchema("Car"))
        {
            GameObject big = Obj("GreatTrigger", Resources.Load<GameObject>("Bus/" + car).transform);
            big.layer = (int)SRLayers.CarGreatTrigger;
            SphereCollider sphere = big.AddComponent<SphereCollider>();
            sphere.radius = 2f;
            sphere.isTrigger = true;
        }
        GameObject level = Engine.Prefab("FreeModeLevel");
        CheckPointItem check = Mission<CheckPointItem>("CheckPoint", level, CheckPointAt);
        check.gameObject.AddComponent<GuideNodeReward>();
        check.view = Obj("CheckPointView", check.transform);
        FoodMissionItem food = Mission<FoodMissionItem>("FoodPoint", level, FoodPointAt);
        food.view = Obj("FoodView", food.transform);
        food.foodRoot = Obj("Foods", food.transform);
        food.meatFoods = new[] { Obj("Meat", food.foodRoot.transform) };
        food.grassFoods = new[] { Obj("Grass", food.foodRoot.transform) };
        food.getFoodParticle = Add<ParticleSystem>("FoodParticle", food.transform);
        Engine.AddAsset("Level/FreeModeLevel", level);
        Engine.AddAsset("OilAddCanvas", Engine.Prefab("OilAddCanvas"));
    }

    // A mission of the free-mode level: its spot inside the zone whose entry starts it.
    static T Mission<T>(string name, GameObject level, Vector3 at) where T : MissionItem
    {
        T mission = Trigger(Obj(name, level.transform), at, 4f).AddComponent<T>();
        mission.nodeName = name;
        Trigger(Obj(name + "Zone", level.transform), at, ZoneSize).AddComponent<MissionTrigger>().targetMissionItem = mission;
        return mission;
    }

    // A hazard prop: a trigger whose crash event calls a hook of its HitEvents.
    static void Hazard(string name, Vector3 at, System.Func<HitEvents, UnityAction> hook)
    {
        GameObject prop = Trigger(Obj(name, null), at, 2f);
        RoadDyItem hazard = prop.AddComponent<RoadDyItem>();
        hazard.itemName = name;
        hazard.isTrigger = true;
        hazard.crashEvent.AddListener(hook(prop.AddComponent<HitEvents>()));
    }

    static void Gate(string name, string stunt, Vector3 at, bool slowMode)
    {
        StuntTrigger gate = Trigger(Obj(name, null), at, 4f).AddComponent<StuntTrigger>();
        gate.stuntName = stunt;
        gate.slowMode = slowMode;
    }

    // Places the object; a size above 0 gives it a trigger box of that side.
    static GameObject Trigger(GameObject go, Vector3 at, float size)
    {
        go.transform.position = at;
        if (size > 0f)
        {
            Box(go, Vector3.zero, Vector3.one * size, true);
        }
        return go;
    }
}
