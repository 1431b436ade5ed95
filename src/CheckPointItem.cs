/*
 * A checkpoint mission built on MissionItem. MissionInit hides the view, and MissionStart shows it
 * unless the item is waiting. ShowMission also leaves the view hidden until MissionStart turns it
 * on. When the player's vehicle enters while the item is active, the checkpoint plays a sound,
 * hides the view and completes the mission. It then stores the vehicle's pose with
 * CarParkGameRule.
 */
using UnityEngine;

public class CheckPointItem : MissionItem
{

    public GameObject view;


    public override void MissionInit()
    {
        base.MissionInit();
        HideMission();
    }


    public override void MissionStart()
    {

        if(isWait)
        {
            return;
        }


        base.MissionStart();
        view.SetActive(true);
    }


    public override void MissionComplete()
    {
        base.MissionComplete();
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
        view.SetActive(false);
    }

    public override void HideMission()
    {
        base.HideMission();
        view.SetActive(false);
    }

    private void OnTriggerEnter(Collider collider)
    {
        if(isWait)
        {
            return;
        }

        // Only the player's vehicle (its root tagged Player) takes the checkpoint.
        if (collider.transform.root.tag != "Player")
            return;

        if (!isActive)
            return;



        // An optional GuideNodeReward on the same object is told about the entering collider
        // before the mission completes.
        if (GetComponent<GuideNodeReward>() != null) 
        {
             GetComponent<GuideNodeReward>().BusEnter(collider);

        }

        MasterAudio.PlaySound("checkpoint");
        view.SetActive(false);

        // MissionComplete puts the item into wait. Any later entry returns at the first check
        // until the cooldown runs out and MissionReset hides it again.
        MissionComplete();

        // Stores the root transform of the player's vehicle that entered. The current car must carry a PartyBus.
        CarParkGameRule.single.StoreCarPosition(collider.transform.root.position, collider.transform.root.eulerAngles,
            UserVehicles.GetSington().nowUserCar.GetComponent<PartyBus>().CarName);

    }






}
