/*
 * Sells a coin pack through the SDK manager under key. On success it adds AddCoin to the user's
 * money and hides the special panel.
 */
using UnityEngine;

using DG.Tweening;

using UnityEngine.UI;

public class SpecialOffer : SDKComponent
{
    public string key;

    public int AddCoin;

    public void ClickBuy()
    {

        SDKManager.Instance().BillItem(this, key);

    }

    public override void BuySucceeded()
    {
        base.BuySucceeded();
        //AddCoin

        Main.Sington().GetUserData().money += AddCoin;

        Debug.Log("BuyOK");

        UITween.HideTween("SpecialPanel");
    }





}
