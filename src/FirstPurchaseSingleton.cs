using System;
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;

/// <summary>
/// The first-purchase offer's state: whether its reward was given (saved), and what to show once its
/// reward tip is over. The first real-money purchase, of any kind, grants the reward.
/// </summary>
public class FirstPurchaseSingleton : MonoBehaviour
{
    public static FirstPurchaseSingleton instance;

    public Action actionAfterFirstRewardTip;

    public bool FirstPurchaseReward
    {
        get { return RewardGiven; }
    }

    private static bool RewardGiven
    {
        get { return PlayerPrefs.GetInt("FirstPurchaseReward", 0) == 1; }
    }

    void Awake()
    {
        instance = this;
    }

    /// <summary>The first-purchase button is still offered.</summary>
    public bool CheckButtonState()
    {
        return !FirstPurchaseReward;
    }

    /// <summary>
    /// A paid purchase: the first one unlocks the gift dinosaur (the first car; through the garage when
    /// it is open, so its page sees it) and shows the items tip. Later ones give nothing more.
    /// </summary>
    public static void PurchaseSucceeded()
    {
        if (RewardGiven)
        {
            return;
        }
        PlayerPrefs.SetInt("FirstPurchaseReward", 1);
        Garage garage = FindObjectOfType<Garage>();
        if (garage != null)
        {
            garage.firstPurchaseReward();
        }
        else
        {
            GDECarData gift;
            Main.Sington().GetGameDate().TryGetCustom(Main.Sington().GetKeysBySchema("Car")[0], out gift);
            gift.isunlcok = true;
        }
        WidgetManager.Instance.Push(WidgetName.ItemsTipPanel);
    }

    /// <summary>The reward tip has closed: what waited for it runs, once.</summary>
    public static void RewardTipClosed()
    {
        if (instance != null && instance.actionAfterFirstRewardTip != null)
        {
            Action action = instance.actionAfterFirstRewardTip;
            instance.actionAfterFirstRewardTip = null;
            action();
        }
    }
}
