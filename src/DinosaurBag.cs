using UnityEngine;

/// <summary>The bag on the dinosaur's back that carries the goods of a delivery.</summary>
public class DinosaurBag : MonoBehaviour
{
}
