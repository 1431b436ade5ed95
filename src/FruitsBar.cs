using UnityEngine;

/// <summary>The garage's fruits bar (the garage only holds a reference to it).</summary>
public class FruitsBar : MonoBehaviour
{
}
