/*
 * Dinosaur control panel that registers itself with UserVehicles on Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class DinosaurUI : VehicleUIBase
{
    public Button cameraButton;


    void Start()
    {
        intial();
    }

    public override void intial()
    {
        base.intial();
    }

}
