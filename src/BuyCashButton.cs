using UnityEngine;
using UnityEngine.UI;

/// <summary>A coin pack of the shop: shows its price and coins; a paid purchase adds the coins.</summary>
public class BuyCashButton : SDKComponent
{
    public string key;
    public float price;
    public int AddCoin;

    public Image icon;
    public Image hotImage;
    public Text priceText;
    public Text coinText;

    public void FillInfo()
    {
        priceText.text = "$" + price;
        coinText.text = AddCoin.ToString();
    }

    public void ClickBuy()
    {
        SDKManager.Instance().BillItem(this, key);
    }

    public override void BuySucceeded()
    {
        base.BuySucceeded();
        Main.Sington().GetUserData().money += AddCoin;
        MasterAudio.PlaySound("Buy");
    }
}
