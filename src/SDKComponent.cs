using UnityEngine;

/// <summary>
/// A component that buys through SDKManager.BillItem; the SDK calls BuySucceeded when a purchase is
/// paid. Each buyer's BuySucceeded calls this base first: the first paid purchase grants the
/// first-purchase reward.
/// </summary>
public class SDKComponent : MonoBehaviour
{
    public void Start()
    {
    }

    public virtual void BuySucceeded()
    {
        Debug.Log(name + " purchase succeeded");
        FirstPurchaseSingleton.PurchaseSucceeded();
    }
}
