using UnityEngine;

/// <summary>
/// A parking spot (with ParkArea_Carry): parkOk once a car has stood still inside. The parked car's
/// part then counts as entering this spot's trigger, for the handlers beside it (CarParkTrigger).
/// </summary>
public class EasyParkTrigger : MonoBehaviour
{
    public bool parkOk;

    void ParkOK(GameObject target)
    {
        parkOk = true;
        SendMessage("OnTriggerEnter", target.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
    }
}
