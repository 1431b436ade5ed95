using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A "watch an ad" button: a tap asks for a rewarded ad (through availableActionButton, else straight
/// from SDKManager); when the SDK reports the ad watched, finishWatchAdAction runs.
/// </summary>
public class RewardWatchAdButton : MonoBehaviour, IPointerClickHandler
{
    public Action<RewardWatchAdButton> availableActionButton;
    public Action finishWatchAdAction;

    public void OnPointerClick(PointerEventData eventData)
    {
        OnClick();
    }

    public void OnClick()
    {
        if (availableActionButton != null)
        {
            availableActionButton(this);
        }
        else
        {
            SDKManager.Instance().WatchRewardAd(this);
        }
    }

    /// <summary>Called by the SDK once the ad was watched to the end.</summary>
    public void FinishWatchAd()
    {
        if (finishWatchAdAction != null)
        {
            finishWatchAdAction();
        }
    }
}
