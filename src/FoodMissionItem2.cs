/*
 * Runs a food checkpoint mission. Init hides the food and its view; start shows them, and
 * FreshFood enables one random food that suits the current bus's diet. When the dinosaur's solid
 * collider enters the trigger, dinosaur control and switching turn off, sound, particles and the
 * eat animation play, growth is added and the car position is stored. MissionComplete runs two
 * seconds later to restore control and hide everything.
 */
using UnityEngine;
using DG.Tweening;

public class FoodMissionItem2 : MissionNode {

    public GameObject foodRoot;
    public GameObject[] meatFoods;
    public GameObject[] grassFoods;
    public GameObject view;
    public string cameraName = "GetOff";

    public ParticleSystem getFoodParticle;

    /// <summary>
    /// Growth given to the dinosaur for each food eaten.
    /// </summary>
    float addGrowthValue = 3;

    public override void MissionInit()
    {
        base.MissionInit();
        foodRoot.SetActive(false);
        view.SetActive(false);
    }

    public override void MissionStart()
    {
        base.MissionStart();
        view.SetActive(true);
        foodRoot.SetActive(true);
        FreshFood();
    }

    public override void MissionComplete()
    {
        base.MissionComplete();

        // Restores the control and dinosaur switching that OnTriggerEnter turned off.
        CarParkGameRule.single.uiCtrl.openDinosaurContral();
        UserVehicles.GetSington().nowUserVehicleMachineCtrl.GetComponent<DinosourMachineCon>().dinosaursControl.canContral = true;
        CarParkGameRule.single.canChangeDinosaur = true;

        foodRoot.SetActive(false);
        view.SetActive(false);
    }

    /// <summary>
    /// The dinosaur's body (layer dinosaur, not a trigger) entering the running spot fires this; it
    /// reads the current vehicle's DinosourMachineCon and PartyBus without null checks.
    /// </summary>
    void OnTriggerEnter(Collider collider)
    {
        if (!isActive || collider.gameObject.layer != (int)TypeSafe.SRLayers.dinosaur || collider.isTrigger)
        {
            return;
        }
        CarParkGameRule.single.canChangeDinosaur = false;
        CarParkGameRule.single.uiCtrl.closeDinosaurContral();
        UserVehicles.GetSington().nowUserVehicleMachineCtrl.GetComponent<DinosourMachineCon>().dinosaursControl.canContral = false;

        MasterAudio.PlaySound("checkpoint");

        view.SetActive(false);
        getFoodParticle.gameObject.SetActive(true);
        // Plays the pickup particles at three times normal speed.
        getFoodParticle.playbackSpeed = 3;
        getFoodParticle.Play();
        PlayEatAnimation();

        // Control stays locked for this two-second delay while the eat animation plays.
        DOVirtual.DelayedCall(2.0f, MissionComplete);

        // Stores the root of the entering collider's hierarchy, so the whole vehicle's position
        // and rotation are saved along with the current car's name.
        CarParkGameRule.single.StoreCarPosition(collider.transform.root.position,collider.transform.root.eulerAngles,
            UserVehicles.GetSington().nowUserCar.GetComponent<PartyBus>().CarName);
    }

    public void PlayEatAnimation()
    {
        DinosourMachineCon con = UserVehicles.GetSington().nowUserVehicleMachineCtrl.GetComponent<DinosourMachineCon>();

        con.PlayEat();
        con.PlayHappy();

        con.dinosaurGrowth.AddGrowth(addGrowthValue);

        CarParkGameRule.single.CheckPointEnter();
        // The food disappears as soon as it is eaten, ahead of MissionComplete.
        foodRoot.SetActive(false);
    }

    public void FreshFood()
    {
        PartyBus bus;

        // Falls back to the game rule's dinosaur when no vehicle controller is current.
        if (UserVehicles.GetSington().nowUserVehicleMachineCtrl == null)
        {
            bus = CarParkGameRule.single.dinosaur.GetComponent<PartyBus>();
        }
        else
        {
            bus = UserVehicles.GetSington().nowUserVehicleMachineCtrl.GetComponent<PartyBus>();
        }

        // A Plant diet gets a grass food and every other class gets a meat food. The group not
        // chosen is hidden.
        if (bus.foodClassis == PartyBus.FoodClassis.Plant)
        {
            // Random.Range with ints excludes the maximum, so each index from 0 to Length-1 can
            // come up. With an empty array nothing is shown.
            int foodIndex = Random.Range(0, grassFoods.Length);

            for (int i = 0; i < grassFoods.Length; i++)
            {
                if (i == foodIndex)
                {
                    grassFoods[i].SetActive(true);
                }
                else
                {
                    grassFoods[i].SetActive(false);
                }
            }

            for (int i = 0; i < meatFoods.Length; i++)
            {
                meatFoods[i].SetActive(false);
            }
        }
        else
        {
            int foodIndex = Random.Range(0, meatFoods.Length);

            for (int i = 0; i < meatFoods.Length; i++)
            {
                if (i == foodIndex)
                {
                    meatFoods[i].SetActive(true);
                }
                else
                {
                    meatFoods[i].SetActive(false);
                }
            }

            for (int i = 0; i < grassFoods.Length; i++)
            {
                grassFoods[i].SetActive(false);
            }
        }
    }
}
