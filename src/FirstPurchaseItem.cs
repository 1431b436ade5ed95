using UnityEngine;

/// <summary>
/// An item of a first-purchase offer; isOutletPanel marks the items of the outlet panel. Its button
/// buys the item's car or map by real money; once paid, the car or map is unlocked and the item shows
/// sold out.
/// </summary>
public class FirstPurchaseItem : SDKComponent
{
    public bool isOutletPanel;

    public void Buy()
    {
        FirstPurchaseButtonStateCheck item = GetComponent<FirstPurchaseButtonStateCheck>();
        SDKManager.Instance().BillItem(this, item.type == FirstPurchaseButtonStateCheck.PurchaseType.Car
            ? item.GetCarData(item.number).buycarkeykey : item.GetMapData(item.number).paykey);
    }

    public override void BuySucceeded()
    {
        base.BuySucceeded();
        FirstPurchaseButtonStateCheck item = GetComponent<FirstPurchaseButtonStateCheck>();
        if (item.type == FirstPurchaseButtonStateCheck.PurchaseType.Car)
        {
            item.GetCarData(item.number).isunlcok = true;
        }
        else
        {
            item.GetMapData(item.number).isunlcok = true;
        }
        item.CheckState();
    }
}
