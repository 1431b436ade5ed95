/*
 * Unlocks free mode through either a rewarded ad or a purchase of freeModeKey via SDKManager. Both
 * success paths write 1 under the PlayerPrefs key named by ModeInfo's FreeModeIsUnLock. They then
 * hide the panel by its tween name and re-check the unlock, so the locked and normal images swap.
 * Awake runs ModeInfo's GameStartSet before Start reads the unlock state.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeModePopPanel : SDKComponent
{
    #region 动态修改的部分
    public Text freeModeFriceText;
    public GameObject LockFreemodeImage;   public GameObject nomalFreemodeImage;

    public string freeModePrice = "$3.99";
    public string freeModeKey = "FreeModeKey_6";
    #endregion

    private void Awake()
    {
        ModeInfo.GetSington().GameStartSet();
    }
    #region 动态修改的部分
    public void CheckFreeModeIsUnlock()
    {
        if (!ModeInfo.GetSington().UnlockFreeMode())
        {
            LockFreemodeImage.SetActive(true); nomalFreemodeImage.SetActive(false);
        }
        else
        {
            LockFreemodeImage.SetActive(false); nomalFreemodeImage.SetActive(true); ;
        }
    }
    #endregion
    [Header("按妞")]
    public Text priceText;
    public RewardWatchAdButton watchadUnlock;
    /// <summary>
    /// The new modifier hides the base Start. The ad button's click and finish actions are hooked
    /// here and skipped when no button is assigned.
    /// </summary>
    private new void Start()
    {
        CheckFreeModeIsUnlock();
        if (watchadUnlock != null)
        {
            watchadUnlock.availableActionButton = OnClickWatchVideo;
            watchadUnlock.finishWatchAdAction = SuccessWatchADs;
        }
    }
    #region watchad
    public void OnClickWatchVideo(RewardWatchAdButton targetButton)
    {
        SDKManager.Instance().WatchRewardAd(targetButton);
    }

    public  void SuccessWatchADs() {
        PlayerPrefs.SetInt(ModeInfo.GetSington().FreeModeIsUnLock,1);
        HideFreePanel(); CheckFreeModeIsUnlock();
    }
    #endregion
    #region Buy

    public void OnRealMoneyBuy()
    {
        SDKManager.Instance().BillItem(this, freeModeKey);
    }
    public override void BuySucceeded()
    {
        // The base handler runs first, then the same unlock, hide and re-check steps as the ad
        // path.
        base.BuySucceeded();
        PlayerPrefs.SetInt(ModeInfo.GetSington().FreeModeIsUnLock, 1);

        HideFreePanel(); CheckFreeModeIsUnlock();
    }
    #endregion
    /// <summary>The unlocked image's tap: play on goes to free mode.</summary>
    public void EnterFreeMode()
    {
        ModeInfo.GetSington().EnterFreeMode();
    }
    public void HideFreePanel() {
        UITween.HideTween("FreeModePanel");
    }
    public void FreshStarNumber()
    {
    }

}
