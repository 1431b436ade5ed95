using UnityEngine;

/// <summary>A vehicle's marker on the mini map, enabled while the player controls the vehicle.</summary>
public class MiniMapPoint : MonoBehaviour
{
}
