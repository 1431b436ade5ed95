/*
 * Fills the cash-purchase buttons under this object from parallel lists in the inspector, through
 * two context-menu commands. Run GetCashButtons first, because FillInfos matches each button to
 * list entries by position. FillInfos then turns on a hot badge for the last hotCount buttons.
 * Back returns to the previous scene, going through the loading scene when that scene is Garage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Shop : MonoBehaviour
{
    public List<BuyCashButton> cashButtons = new List<BuyCashButton>();

    public List<Sprite> cashButtonsIcons = new List<Sprite>();
    public List<string> itemsPurchaseKey = new List<string>();
    public List<float> itemsPurchasePrice = new List<float>();
    public List<int> itemsAddCoinCount = new List<int>();

    public int hotCount = 3;

    /// <summary>
    /// Start is called on the frame when a script is enabled just before
    /// any of the Update methods is called the first time.
    /// </summary>
    void Start()
    {
       
    }

    [ContextMenu("GetCashButtons")]
    public void GetCashButtons()
    {
        cashButtons.Clear();
        cashButtons.AddRange(gameObject.GetComponentsInChildren<BuyCashButton>());
        // Sorting by sibling index makes list position follow hierarchy order, so index i in the
        // data lists maps to the i-th child button.
        cashButtons.Sort((a, b) => a.transform.GetSiblingIndex() - b.transform.GetSiblingIndex());
    }

    [ContextMenu("FillInfos")]
    public void FillInfos()
    {
        // Each data list must hold at least cashButtons.Count entries, or indexing throws. Key,
        // price and coin count are set before FillInfo runs.
        for (int i = 0; i < cashButtons.Count; i++)
        {
            cashButtons[i].key = itemsPurchaseKey[i];
            cashButtons[i].price = itemsPurchasePrice[i];
            cashButtons[i].AddCoin = itemsAddCoinCount[i];
            cashButtons[i].FillInfo();
            cashButtons[i].icon.sprite = cashButtonsIcons[i];
            cashButtons[i].icon.SetNativeSize();

            // With 6 buttons and hotCount 3, indices 0–2 hide the badge and 3–5 show it. If
            // hotCount reaches the button count, every badge is shown.
            if (i < cashButtons.Count - hotCount)
            {
                if (cashButtons[i].hotImage)
                {
                    cashButtons[i].hotImage.gameObject.SetActive(false);
                }
            }
            else
            {
                if (cashButtons[i].hotImage)
                {
                    cashButtons[i].hotImage.gameObject.SetActive(true);
                }
            }
        }
    }

    public void Back()
    {
        if (ChangeScene.lastSceneName=="Garage")
        {
            Loading.LoadScene(ChangeScene.lastSceneName, "Loading");

        }
        else
        {
            ChangeScene.StartChange(ChangeScene.lastSceneName, 2);

        }
    }

    void OnBuy1()
    {
    }

    void OnBuy2()
    {
    }

    void OnBuy3()
    {
    }

    void OnBuy4()
    {
    }

    void OnBuy5()
    {
    }

    void OnBuy6()
    {
    }
}
