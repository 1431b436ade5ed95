/*
 * Steps through the vehicles in UserVehicles, switching to the next one on start and from the
 * context menu, and asks UserVehicles to search for vehicles.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;

public class VehicleTest : MonoBehaviour
{
    int vehicleIndex;
    public void Start()
    {
        // This switch runs before the search, so it uses the list as it already stands.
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
        // An empty list changes nothing and leaves vehicleIndex as it is.
        if (UserVehicles.GetSington().vehicles.Count>0)
        {
            // The index rises before use, so with three vehicles successive calls pick 1, 2, then
            // 0.
            vehicleIndex++;
            if (vehicleIndex>= UserVehicles.GetSington().vehicles.Count)
            {
                vehicleIndex = 0;
            }
            UserVehicles.GetSington().ChangeVehicle(UserVehicles.GetSington().vehicles[vehicleIndex].gameObject, () => { });
        }


    }
}
