/*
 * Opens the daily panel automatically once per calendar day, and toggles it when the button is
 * clicked. On start, the stored day-of-year is compared with today's. A stored zero counts as a
 * first run: today is saved, the panel opens and the button is marked chosen.
 */
using System;
using UnityEngine;
using milaTor.Widget;

public class DailyBtn : MonoBehaviour {
    // Use this for initialization
    void Start() {
        freshNewDays();
    }

    // Update is called once per frame
    void Update() {
    }

    public void DailyClick() {
        // If any widget is open, a click pops the top one and pushes the daily panel only when
        // GetWidget finds none, so a second click closes it.
        if (wSingleton<milaTor.Widget.WidgetManager>.Instance.nowStackSize >= 1) {
            if (wSingleton<milaTor.Widget.WidgetManager>.Instance.GetWidget(milaTor.Widget.WidgetName.DailyPanel) != null) {
                wSingleton<milaTor.Widget.WidgetManager>.Instance.Pop(true);
            } else {
                 wSingleton<milaTor.Widget.WidgetManager>.Instance.Pop(true);
                wSingleton<milaTor.Widget.WidgetManager>.Instance.Push(milaTor.Widget.WidgetName.DailyPanel, true, true, false, false);
            }
        }
        else {
            wSingleton<milaTor.Widget.WidgetManager>.Instance.Push(milaTor.Widget.WidgetName.DailyPanel, true, true, false, false);
        }
    }

    public void freshNewDays() {
        if (PlayerPrefs.GetInt("oldDailyDayNumber") == 0) {
            PlayerPrefs.SetInt("oldDailyDayNumber", DateTime.Now.DayOfYear);
            DailyClick();
            GetComponent<ThreeStateButton>().SetChoosed(true);
            return;
        }
        if (DateTime.Now.DayOfYear != PlayerPrefs.GetInt("oldDailyDayNumber")) {
            DailyClick();
            PlayerPrefs.SetInt("oldDailyDayNumber", DateTime.Now.DayOfYear);
        }
    }
}
