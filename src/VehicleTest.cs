using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;

public class VehicleTest : MonoBehaviour
{
    int number;
    public void Start()
    {
        // Switches using the list as it stands, before SearchVehicle refreshes it.
        ChangeVehicle();
        UserVehicles.GetSington().SearchVehicle();
    }
    static Action rw;
    [ContextMenu("SearchVehicle")]
    public void SearchVehicle()
    {
        UserVehicles.GetSington().SearchVehicle();
    }
    [ContextMenu("ChangeVehicle")]
    public void ChangeVehicle()
    {
        // An empty list changes nothing and leaves number as it is.
        if (UserVehicles.GetSington().vehicles.Count>0)
        {
            // Increments before indexing, so the first switch lands on index 1; with one vehicle
            // it wraps to 0.
            number++;
            if (number>= UserVehicles.GetSington().vehicles.Count)
            {
                number = 0;
            }
            UserVehicles.GetSington().ChangeVehicle(UserVehicles.GetSington().vehicles[number].gameObject, () => { });
        }


    }
}
