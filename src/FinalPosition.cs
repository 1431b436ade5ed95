using UnityEngine;

/// <summary>Marks where reward copies fly to (the money counter).</summary>
public class FinalPosition : MonoBehaviour
{
}
