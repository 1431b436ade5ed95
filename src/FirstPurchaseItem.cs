using UnityEngine;

/// <summary>An item of a first-purchase offer; isOutletPanel marks the items of the outlet panel.</summary>
public class FirstPurchaseItem : MonoBehaviour
{
    public bool isOutletPanel;
}
