/*
 * Lets the settings panel toggle itself with the same stack logic as the settings button. After
 * every branch it posts a "setNoChoosed" notification from this panel.
 */
using milaTor.Widget;
using UnityEngine;
using milaTor;
using DG.Tweening;

public class SettingPanel : Widget
{
    public bool isOpen = false;
    /// <summary>
    /// The empty override never calls base, so nothing from Widget.Awake runs for this panel.
    /// </summary>
    protected override void Awake()
    {

    }
    /// <summary>
    /// Unity calls this when the object is destroyed, so the widget's own teardown runs at that
    /// point.
    /// </summary>
    void OnDestroy()
    {
        DestroyWidget();
    }

    public void settingClick()
    {
        if (wSingleton<WidgetManager>.Instance.nowStackSize >= 1)
        {
            if (wSingleton<WidgetManager>.Instance.GetWidget(WidgetName.SettingPanel) != null)
            {
                wSingleton<WidgetManager>.Instance.Pop(true);
                UITween.HideTween("setBtn");
                UITween.ShowTween("specialofferbtn");
            }
            else
            {
                wSingleton<WidgetManager>.Instance.Pop(true);
                wSingleton<WidgetManager>.Instance.Push(WidgetName.SettingPanel, true, true, false, false);
                UITween.ShowTween("setBtn");
                UITween.HideTween("specialofferbtn");
            }
        }
        else
        {
            wSingleton<WidgetManager>.Instance.Push(WidgetName.SettingPanel, true, true, false, false);
            UITween.ShowTween("setBtn");
            UITween.HideTween("specialofferbtn");
        }

        // Sent whether the panel was just opened or closed, so listeners cannot tell which from
        // this post alone.
        NotificationCenter.DefaultCenter.PostNotification(this, "setNoChoosed");
    }
}
