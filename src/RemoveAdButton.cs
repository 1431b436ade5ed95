using UnityEngine;
using milaTor.Widget;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RemoveAdButton : MonoBehaviour, IPointerUpHandler
{
    // Use this for initialization
    void Start()
    {
        if (!SDKManager.Instance().isAdmobInterstitialOpen)
        {
            GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);
        }
    }

    public void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (SDKManager.Instance().isAdmobInterstitialOpen)
        {
            shopClick();
            NotificationCenter.DefaultCenter.PostNotification(this, "setNoChoosed");
        }
    }

    public void shopClick()
    {
#if UNITY_EDITOR
        Debug.Log("ShopClick");
#endif
#if UNITY_ANDROID || UNITY_IPHONE
        if (wSingleton<milaTor.Widget.WidgetManager>.Instance.nowStackSize >= 1)
        {
              if (wSingleton<milaTor.Widget.WidgetManager>.Instance.GetWidget(milaTor.Widget.WidgetName.ShopPanle) != null)
            {

             

            wSingleton<milaTor.Widget.WidgetManager>.Instance.Pop();
          
               
            }
            else
            {
                wSingleton<milaTor.Widget.WidgetManager>.Instance.Pop();
                wSingleton<milaTor.Widget.WidgetManager>.Instance.Push(milaTor.Widget.WidgetName.ShopPanle);
            }
        }
        else
        {

            wSingleton<milaTor.Widget.WidgetManager>.Instance.Push(milaTor.Widget.WidgetName.ShopPanle);
        }

#endif
    }
}
