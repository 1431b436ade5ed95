/*
 * A mission step that finishes within its own start call. It begins a short screen fade, points
 * the follow camera at the player's car, switches to the camera named Cam1, and then calls
 * MissionComplete on itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimatonChangeLoader : MissionNode
{
    void Start()
    {
        
    }

    void Update()
    {

    }

    public override void MissionInit()
    {
        base.MissionInit();

    }


    public override void MissionStart()
    {

        base.MissionStart();
        FadeEffect.DoFade(0.3f, null, string.Empty, 0.3f);
        changeToCar();
        MissionComplete();
    }

    public override void MissionComplete()
    {
        base.MissionComplete();

    }

    /// <summary>
    /// Changes to car.
    /// </summary>
    public void changeToCar()
    {
        CarParkGameRule.single.userCar.GetComponent<FreshCarColliders>().freshCloseColliders();
        CarParkGameRule.single.followCamera.target = CarParkGameRule.single.userCar.transform;
        CarParkGameRule.single.followCamera.ChangeCameraByName("Cam1", true);
    }

   
}
