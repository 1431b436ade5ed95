/*
 * Buy button that removes ads. On pointer release it bills key through SDKManager, which calls
 * BuySucceeded on success. BuySucceeded sets a PlayerPrefs flag, adds coinNumber coins and closes
 * banner, house and interstitial ads. It then shows the tip panel half a second later, hides the
 * panel and fires closeAddtionEvent.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using DG.Tweening;

namespace milaTor.FirstPurchase
{
    using milaTor.Widget;

    public class UsdRemoveADButton : SDKComponent, IPointerUpHandler
    {
        public string key = "RemoveAD";
        public int coinNumber = 60000;
        public UnityEvent closeAddtionEvent = new UnityEvent();
        public bool showedItemAniamtor = true;

        /// <summary>
        /// The panel starts hidden.
        /// </summary>
        void Start()
        {
            UITween.HideTween("RemoveAdPanel");
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            // While the first-purchase reward is still pending, the tip is handed to that flow
            // through actionAfterFirstRewardTip. showedItemAniamtor is cleared so BuySucceeded
            // does not show the tip as well.
            if (!FirstPurchaseSingleton.instance.FirstPurchaseReward)
            {
                showedItemAniamtor = false;
                FirstPurchaseSingleton.instance.actionAfterFirstRewardTip = ShowItemAniamtorWithoutCheck;
            }
            SDKManager.Instance().BillItem(this, key);
        }

        public override void BuySucceeded()
        {
            base.BuySucceeded();
            PlayerPrefs.SetInt("RemoveLargeHouseAD", 1);
            // 移除广告奖励金币
            Main.Sington().GetUserData().money += coinNumber;

            SDKManager.Instance().CloseAdMobeBannerAllTheTime();
            SDKManager.Instance().CloseHouseAdAllTheTime();
            SDKManager.Instance().CloseAdMobeInterstitialAllTheTime();

            ShowItemAniamtor();

            Close();
        }

        public void Close()
        {
            UITween.HideTween("RemoveAdPanel");
            if (closeAddtionEvent != null)
            {
                closeAddtionEvent.Invoke();
            }
        }

        public void ShowItemAniamtor()
        {
            if (!showedItemAniamtor)
            {
                return;
            }
            ShowItemAniamtorWithoutCheck();
        }

        public void ShowItemAniamtorWithoutCheck()
        {
            DOVirtual.DelayedCall(0.5f, () =>
            {
                ShowItemAniamtorWithoutDelay();
            });
        }

        void ShowItemAniamtorWithoutDelay()
        {
            // Clearing the flag makes later ShowItemAniamtor calls do nothing.
            showedItemAniamtor = false;
            WidgetManager.Instance.Push(WidgetName.RemoveAdTipPanel);

            RemoveAdTipW removeAdTipW = WidgetManager.Instance.GetWidget(WidgetName.RemoveAdTipPanel) as RemoveAdTipW;
        }
    }
}
