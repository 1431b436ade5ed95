using milaTor.Widget;
using UnityEngine;

/// <summary>The garage's top bar: its first-purchase button opens the first-purchase offer and shows itself chosen.</summary>
public class TopBarW : MonoBehaviour
{
    public ThreeStateButton firstPurchaseButton;

    public void OnFirstPuechaseClick()
    {
        firstPurchaseButton.SetChoosed(true);
        WidgetManager.Instance.Push(WidgetName.FirstPurchasePanel);
    }
}
