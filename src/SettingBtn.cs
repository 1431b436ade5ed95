/*
 * Opens or closes the settings panel through the shared widget manager's stack when the button is
 * clicked. It also swaps two tweened elements to match: opening shows "setBtn" and hides
 * "specialofferbtn", and closing does the reverse.
 */
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

public class SettingBtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void settingClick()
	{
        if (wSingleton<WidgetManager>.Instance.nowStackSize >= 1)
        {
            // A non-null SettingPanel lookup counts as the panel being open, so Pop closes it.
            // Otherwise some other widget is on the stack and is popped before the panel is
            // pushed.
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
	}
}
