using UnityEngine;

/// <summary>Marks where reward numbers fly to (the money counter).</summary>
public class FinalPosition : MonoBehaviour
{
}
