/*
 * Relays SetToIdle from this object to the game rule's dinosourMachineCon.
 */
using UnityEngine;

public class DinosourAnimEvent : MonoBehaviour
{
    public void SetToIdle()
    {
        CarParkGameRule.single.dinosourMachineCon.SetToIdle();
    }
}
