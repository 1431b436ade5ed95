using UnityEngine;

/// <summary>A free-mode spawn point: a dinosaur's first place when it is loaded for the first time.</summary>
public class DinosaurLoadPosition : MonoBehaviour
{
}
