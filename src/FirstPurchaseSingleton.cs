using System;
using UnityEngine;

/// <summary>
/// The first-purchase offer's state: whether its reward was given (saved), and what to show once its
/// reward tip is over.
/// </summary>
public class FirstPurchaseSingleton : MonoBehaviour
{
    public static FirstPurchaseSingleton instance;

    public Action actionAfterFirstRewardTip;

    public bool FirstPurchaseReward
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
}
