/*
 * On click, shows the RemoveAdPanel tween and fires openAddtionEvent; it hides its own object in
 * any frame the interstitial flag is off.
 */
using UnityEngine;
using UnityEngine.Events;

namespace milaTor.FirstPurchase
{
    public class open_RemoveAdPanel : MonoBehaviour
    {
        public UnityEvent openAddtionEvent = new UnityEvent();

        private void Update()
        {
            // Once the object is inactive Update stops running, so it stays hidden until something
            // reactivates it.
            if (!SDKManager.Instance().isAdmobInterstitialOpen)
            {
                gameObject.SetActive(false);
            }
        }

        public void onClick()
        {
            UITween.ShowTween("RemoveAdPanel");
            if (openAddtionEvent != null)
            {
                openAddtionEvent.Invoke();
            }
        }
    }
}
