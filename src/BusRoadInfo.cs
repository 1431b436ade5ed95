using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The stop points of a route, in order (a lift's bottom, middle and top).
/// </summary>
public class BusRoadInfo : MonoBehaviour
{
    public List<Transform> list = new List<Transform>();
}
