// Stand-in for Realistic Car Controller's RCCTruckTrailer: a marker for the trailer (the game only finds it, unparents it and stops its Rigidbody).
using UnityEngine;

public class RCCTruckTrailer : MonoBehaviour
{
}
