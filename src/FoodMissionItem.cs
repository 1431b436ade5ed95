/*
 * A feeding mission for the player's dinosaur. ShowMission picks one random food that matches the
 * current vehicle's diet, and MissionStart shows the view and the food. When the player's vehicle
 * enters, the item goes into wait and locks dinosaur switching and control. It then plays the
 * sound and particle, runs the eat animation and adds growth. Two seconds later MissionComplete
 * unlocks control and hides everything. State is shared through CarParkGameRule.single and the
 * UserVehicles singleton. The current vehicle must carry DinosourMachineCon and PartyBus.
 */
using UnityEngine;
using DG.Tweening;
public class FoodMissionItem : MissionItem {

    public GameObject foodRoot;

    public GameObject[] meatFoods;

    public GameObject[] grassFoods;



    public GameObject view;

    public ParticleSystem getFoodParticle;


    public string cameraName = "GetOff";


    /// <summary>
    /// Growth added by PlayEatAnimation for each feeding.
    /// </summary>
    float addGrowthValue = 3;

	public override void MissionInit()
    {
        base.MissionInit();
        HideMission();
    }


    public override void MissionStart()
    {

        // Waiting covers both the cooldown and the two-second feed, so neither can restart the
        // mission.
        if(isWait)
        {
            return;
        }

        base.MissionStart();

        view.SetActive(true);

        foodRoot.SetActive(true);

    }


    public override void MissionComplete()
    {
        base.MissionComplete();
        // Reverses the lockout made in OnTriggerEnter: the dinosaur UI, control and switching come
        // back together.
        CarParkGameRule.single.uiCtrl.openDinosaurContral();
        UserVehicles.GetSington().nowUserVehicleMachineCtrl.GetComponent<DinosourMachineCon>().dinosaursControl.canContral = true;
        CarParkGameRule.single.canChangeDinosaur = true;
        HideMission();
    }


    public override void MissionReset()
    {
        base.MissionReset();

    }


    public override void ShowMission()
    {

        if (isWait)
        {
            return;
        }

        base.ShowMission();

        // Food is picked again on every show, so it follows the diet of whichever dinosaur is
        // current. It stays hidden until MissionStart turns foodRoot on.
        FreshFood();
        foodRoot.SetActive(false);
        view.SetActive(false);

    }

    public override void HideMission()
    {
        Debug.Log("---HideMission");
        base.HideMission();


        foodRoot.SetActive(false);
        view.SetActive(false);
    }


    private void OnTriggerEnter(Collider collider)
    {
          if(isWait)
        {
            return;
        }
        // Only the player's vehicle (its root tagged Player) is fed.
        if (collider.transform.root.tag != "Player")
            return;
        // Waits at once, so the dinosaur's other colliders entering with it feed it no more.
        SetWait();


        // Locks switching, UI and steering so the player can't leave or change dinosaur during the
        // feed.
        CarParkGameRule.single.canChangeDinosaur = false;
        CarParkGameRule.single.uiCtrl.closeDinosaurContral();
        UserVehicles.GetSington().nowUserVehicleMachineCtrl.GetComponent<DinosourMachineCon>().dinosaursControl.canContral = false;

        MasterAudio.PlaySound("checkpoint");
        view.SetActive(false);


        getFoodParticle.gameObject.SetActive(true);
        // Plays the pickup particle at three times normal speed.
        getFoodParticle.playbackSpeed = 3;
        getFoodParticle.Play();

        PlayEatAnimation();

        // MissionComplete calls SetWait again, which restarts the cooldown from full. With
        // waitResetTime 10, the item resets about 12 seconds after entry.
        DOVirtual.DelayedCall(2, MissionComplete);


        CarParkGameRule.single.StoreCarPosition(collider.transform.root.position, collider.transform.root.eulerAngles,
             UserVehicles.GetSington().nowUserCar.GetComponent<PartyBus>().CarName);

    }

    

    public void PlayEatAnimation()
    {
        DinosourMachineCon con = UserVehicles.GetSington().nowUserVehicleMachineCtrl.GetComponent<DinosourMachineCon>();
        con.PlayEat();
        con.PlayHappy();

        con.dinosaurGrowth.AddGrowth(addGrowthValue);

        // Tells the game rule a checkpoint was reached after growth is added.
        CarParkGameRule.single.CheckPointEnter();

        // Hides the eaten food at once. The view was hidden already.
        foodRoot.SetActive(false);

    }



    public void FreshFood()
    {
        // The diet is read from the PartyBus on the current vehicle's controller object.
        PartyBus bus = UserVehicles.GetSington().nowUserVehicleMachineCtrl.GetComponent<PartyBus>();
        // Any diet other than Plant is fed meat. Exactly one food of the matching kind is shown
        // and every other food is hidden. An empty array shows none.
        if (bus.foodClassis == PartyBus.FoodClassis.Plant)
        {
            // Integer Random.Range excludes its upper bound. With 4 items, foodIndex is 0 to 3.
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
