using UnityEngine;

namespace RootMotion.Demos
{
    /// <summary>An NPC's pick-up of a held good through its interaction system.</summary>
    public class PickUpBox : MonoBehaviour
    {
    }
}
