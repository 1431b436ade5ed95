using DG.Tweening;
using UnityEngine;

namespace milaTor.Widget
{
    /// <summary>
    /// A UI object's show and hide tween, registered under tweenId: it scales between zero (hidden)
    /// and its shown scale, on unscaled time so it plays while the game is paused.
    /// </summary>
    public class UITweenItem : MonoBehaviour
    {
        public string tweenId;
        public float duration = 0.3f;
        public bool startHidden;
        public Vector3 shownScale = Vector3.one;

        public bool isShown { get; private set; }

        private void Awake()
        {
            UITween.Register(this);
            if (startHidden)
            {
                SetHidden();
            }
            else
            {
                isShown = true;
            }
        }

        public void Show(bool setActive)
        {
            isShown = true;
            if (setActive)
            {
                gameObject.SetActive(true);
            }
            transform.DOKill();
            transform.DOScale(shownScale, duration).SetUpdate(true);
        }

        public void Hide(bool setActive)
        {
            isShown = false;
            transform.DOKill();
            transform.DOScale(Vector3.zero, duration).SetUpdate(true).OnComplete(() =>
            {
                if (setActive && this != null)
                {
                    gameObject.SetActive(false);
                }
            });
        }

        public void SetHidden()
        {
            isShown = false;
            transform.DOKill();
            transform.localScale = Vector3.zero;
        }
    }
}
