using UnityEngine;

/// <summary>A list of a dinosaur's items in the garage (paints, wheels, boards, cars); the garage only holds references.</summary>
public class ItemListCtrl : MonoBehaviour
{
}
