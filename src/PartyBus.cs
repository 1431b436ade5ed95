using UnityEngine;

/// <summary>
/// A player vehicle's identity: CarName is its Car key in the data (and its object name), with the
/// dinosaur's diet and the footprints it leaves.
/// </summary>
public class PartyBus : MonoBehaviour
{
    public enum FoodClassis
    {
        Plant,
        Meat
    }

    public string CarName;
    public FoodClassis foodClassis;
    public footPrintClass footClass;
}
