/*
 * A feeding mission step. On start it turns on a light, aims the mission arrow at itself and shows
 * one food chosen by the dinosaur's food class. When the dinosaur's solid body enters its trigger,
 * completeNode locks dinosaur control, plays the eat and happy animations, particles, reward and
 * sound, and moves to a named camera. Two seconds later MissionComplete restores control and the
 * normal camera, clears the arrow and hides all foods.
 */
using UnityEngine;
using System.Collections.Generic;

public class DinosaurFoods : MissionNode
{


    /// <summary>
    /// Needs at least three entries: index 2 is the plant food, and indices 0 and 1 are the others.
    /// </summary>
    public List<GameObject> foods;
    public GameObject light;
    /// <summary>
    /// The food shown for this run, set in MissionStart.
    /// </summary>
    GameObject food;
    public ParticleSystem particles;
    public string cameraName = "GetOff";

    // Use this for initialization
    void Start()
    {
    }


    public override void MissionInit()
    {
        base.MissionInit();
        light.SetActive(false);
    }

    public override void MissionStart()
    {
        base.MissionStart();
        light.SetActive(true);
        PartyBus bus = CarParkGameRule.single.dinosaur.GetComponent<PartyBus>();
        FindObjectOfType<MissionArrow>().lookTarget = transform;

        if (bus.foodClassis == PartyBus.FoodClassis.Plant)
        {
            foods[2].SetActive(true);
            food = foods[2];
            

        }
        else
        {
            // The int Random.Range excludes 2, so only food 0 or food 1 is picked here.
            int foodIndex = Random.Range(0, 2);
            foods[foodIndex].SetActive(true);
            food = foods[foodIndex];

        }
    }


    public void playEatAnimation()
    {
        UITween.ShowTween("food");
        light.SetActive(false);
        particles.gameObject.SetActive(true);
        // Plays the particles at three times normal speed.
        particles.playbackSpeed = 3;
        particles.Play();
        
        CarParkGameRule.single.levelGetReward();
		MasterAudio.PlaySound("checkpoint");
        CarParkGameRule.single.ChangeCameraToTarget(cameraName, UserVehicles.GetSington().nowUserVehicleMachineCtrl.transform);
        
    }

    // The dinosaur's body (layer dinosaur, not a trigger) reaching the running spot eats there.
    void OnTriggerEnter(Collider other)
    {
        // isActive limits eating to the time while this step is running.
        if (isActive && other.gameObject.layer == (int)TypeSafe.SRLayers.dinosaur && !other.isTrigger)
        {
            completeNode();
        }
    }

    /// <summary>
    /// completes the node.
    /// </summary>
    public void completeNode()
    {
        CarParkGameRule.single.canChangeDinosaur = false;
        CarParkGameRule.single.uiCtrl.closeDinosaurContral();
        UserVehicles.GetSington().nowUserVehicleMachineCtrl.GetComponent<DinosourMachineCon>().dinosaursControl.canContral = false;
        CarParkGameRule.single.dinosaur.GetComponent<DinosourMachineCon>().PlayEat();
        CarParkGameRule.single.dinosaur.GetComponent<DinosourMachineCon>().PlayHappy();
        playEatAnimation();
        // The delay gives the eat animation two seconds before control and the normal camera come
        // back.
        Invoke("MissionComplete", 2);
    }

    /// <summary>
    /// completes the show.
    /// </summary>
    public override void MissionComplete()
    {
            CarParkGameRule.single.uiCtrl.openDinosaurContral();
         UserVehicles.GetSington().nowUserVehicleMachineCtrl.GetComponent<DinosourMachineCon>().dinosaursControl.canContral = true;
        CarParkGameRule.single.canChangeDinosaur = true;
        CarParkGameRule.single.ChangeCameraToNormal();
        FindObjectOfType<MissionArrow>().lookTarget = null;
        base.MissionComplete();
        // Hides every food, the shown one included, so that a later start shows a single food
        // again.
        foreach(GameObject food in foods)
        {
            food.SetActive(false);
        }
    }
}
