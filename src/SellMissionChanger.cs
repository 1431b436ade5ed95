using UnityEngine;

/// <summary>A buyer's place in a selling level (SellLevelMission turns it into a buyer), with the good asked for, 1-10.</summary>
public class SellMissionChanger : MonoBehaviour
{
    public int good = 1;
}
