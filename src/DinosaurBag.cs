using System.Collections.Generic;
using UnityEngine;

/// <summary>The bag on the dinosaur's back that carries the goods of a delivery.</summary>
public class DinosaurBag : MonoBehaviour
{
    /// <summary>Where a good flies in.</summary>
    public Transform leftPos;
    public List<GoodType> goods = new List<GoodType>();

    public void ADDGood(GoodType type)
    {
        goods.Add(type);
    }
}
