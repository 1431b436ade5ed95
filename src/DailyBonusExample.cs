/*
 * Test helpers for a daily bonus. OnOpen instantiates the DailyBonusCanvas prefab from Resources,
 * and OneDayLater rewrites the saved reward state in PlayerPrefs.
 */
using UnityEngine;

public class DailyBonusExample : MonoBehaviour
{

    public int d = 0;

    public void OnOpen()
    {
        Instantiate(Resources.Load("DailyBonusCanvas"));
    }

    /// <summary>
    ///after click the 领取
    /// </summary>
    public void OneDayLater()
    {
        System.DateTime origin = System.DateTime.Now;
        // d is read before it increments, so the first call stores today's day of year, the next
        // one yesterday's, and so on.
        System.DateTime shiftedDay = origin.AddDays(-(d++));
        PlayerPrefs.SetInt("HasGotReward", 0);
        PlayerPrefs.SetInt("NowDay", shiftedDay.DayOfYear);
        Debug.Log("OneDayLater");
    }
}
