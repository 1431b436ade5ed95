/*
 * Reward tip widget that runs a timed sequence and closes itself. Start waits itemAnimDelay, then
 * PlayAnim starts the UI animation. After infoShowDuration PlayItemAnim hides the named tween
 * group, and after itemAnimDuration CloseTip pops the widget. With the defaults that takes 0.5 + 4
 * + 2 = 6.5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using milaTor.Widget;

namespace milaTor.FirstPurchase
{
    public class ItemsTipW : milaTor.Widget.Widget
    {
        public Image[] icons;
        public UiAnimation uiAnimation;
        public Text priceText;
        public float infoShowDuration = 4.0f;
        public float itemAnimDelay = 0.5f;
        public float itemAnimDuration = 2.0f;
        public string hideItemTweenName = "Congratulation";
        /// <summary>
        /// Holds the latest pending delayed call. Each stage replaces it, so OnDestroy kills
        /// whichever step is still waiting.
        /// </summary>
        Tween timer;

        /// <summary>
        /// Overridden empty, so the base Awake does not run.
        /// </summary>
        protected override void Awake()
        {
        }

        protected virtual void Start()
        {
            timer = DOVirtual.DelayedCall(itemAnimDelay, PlayAnim);
        }

        /// <summary>
        /// The widget and its pending timer are released when the object is destroyed.
        /// </summary>
        void OnDestroy()
        {
            if (timer != null)
            {
                timer.Kill();
            }
            DestroyWidget();
        }

        /// <summary>
        /// Fills icons in order and sizes each to its sprite. Slots beyond the given sprites keep
        /// their old sprite, and passing more sprites than icons throws an
        /// IndexOutOfRangeException.
        /// </summary>
        public void SetIcons(params Sprite[] targetIcons)
        {
            for(int i = 0; i < targetIcons.Length; ++i)
            {
                icons[i].sprite = targetIcons[i];
                icons[i].SetNativeSize();
            }
        }

        /// <summary>
        /// Copies only the string, not the Text's style.
        /// </summary>
        public void SetText(Text text)
        {
            priceText.text = text.text;
        }

        [ContextMenu("PlayAnim")]
        public void PlayAnim()
        {     
            if(uiAnimation != null)
            {
                uiAnimation.StartPlay();
            }

            timer = DOVirtual.DelayedCall(infoShowDuration, () =>
            {
                PlayItemAnim();
            });
        }

        /// <summary>
        /// Stages are virtual so a subclass can change what happens after the info is shown.
        /// </summary>
        protected virtual void PlayItemAnim()
        {
            if(!string.IsNullOrEmpty(hideItemTweenName))
            {
                UITween.HideTween(hideItemTweenName);
            }           
            timer = DOVirtual.DelayedCall(itemAnimDuration, () =>
            {
                PlayItemAnimFinish();
            });
        }

        protected virtual void PlayItemAnimFinish()
        {
            CloseTip();
        }

        public void CloseTip()
        {
            // Closes this tip, not whatever widget is on top.
            WidgetManager.Instance.Pop(this);
            FirstPurchaseSingleton.RewardTipClosed();
        }
    }
}
