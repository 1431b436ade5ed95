/*
 * Cycles a special offer between a hidden wait and a shown period, timed in seconds on the local
 * clock and kept in PlayerPrefs so the cycle survives restarts. SpecialOfferShowFlag selects the
 * phase. At 0 the offer is hidden and counts down to lastRemainTime; at 1 it is shown and counts
 * down to futureTime_30min. Start seeds both times on the first run, and Update switches phases
 * when a countdown reaches zero. Hiding sets the object's scale to zero and also runs the panel's
 * hide tween.
 */
using UnityEngine;



using UnityEngine.UI;

using System;


public class SpecialOfferTime : MonoBehaviour
{
    string lastRemainTimeKey = "lastRemainTime";

    string futureTime_30minKey = "futureTime_30min";

    double _lastRemainTime;

    double futureTime_24Hour;

    string SpecialOfferShowFlag = "SpecialOfferShowFlag";

    /// <summary>
    /// Seconds the offer stays hidden before it appears; showTime is how long it then stays shown.
    /// </summary>
    public float waitTime = 3600F;

    public float showTime = 1800f;

    void Start()
    {

       hideSpecialOffer();

        if (PlayerPrefs.GetInt("fristStart_SpecialOffer", 0) == 0)
        {
            PlayerPrefs.SetInt("fristStart_SpecialOffer", 1);
            PlayerPrefs.SetInt(SpecialOfferShowFlag, 0);

            // Times are seconds on the local clock since DateTime.MinValue, so they run on across
            // the new year.
            PlayerPrefs.SetString(lastRemainTimeKey, ((DateTime.Now - DateTime.MinValue).TotalSeconds + waitTime).ToString());
            PlayerPrefs.SetString(futureTime_30minKey, ((DateTime.Now - DateTime.MinValue).TotalSeconds + showTime).ToString());
        }

        // Read once here; Update keeps the field in step whenever it rewrites the key.
        _lastRemainTime = double.Parse(PlayerPrefs.GetString(lastRemainTimeKey));

    }

    public Text remainTime;
    public Text remainTime2;

    public Text remainShowTime;

    void Update()
    {
        if (CanUpdateTime())
        {
            // hideSpecialOffer acts only when the scale is not already zero, so calling it every
            // frame hides the panel once.
            hideSpecialOffer();

            float remainShowTimeValue =(float)( _lastRemainTime - (DateTime.Now - DateTime.MinValue).TotalSeconds);

            if (remainShowTime != null)
            {
                SetTime(remainShowTime, remainShowTimeValue);
            }

            if (remainShowTimeValue <= 0)
            {
                PlayerPrefs.SetInt(SpecialOfferShowFlag, 1);

                // The next hidden phase ends after this showing plus another wait: with the
                // defaults, 1800 + 3600 = 5400 seconds from now.
                PlayerPrefs.SetString(lastRemainTimeKey, ((DateTime.Now - DateTime.MinValue).TotalSeconds + showTime + waitTime).ToString());

                _lastRemainTime = double.Parse(PlayerPrefs.GetString(lastRemainTimeKey));

                // The showing ends showTime from now, 1800 seconds by default.
                PlayerPrefs.SetString(futureTime_30minKey, ((DateTime.Now - DateTime.MinValue).TotalSeconds + showTime).ToString());


            }

           

        }
        else
        {
            showSpecialOffer();
            float remainTimeValue = (float)(double.Parse(PlayerPrefs.GetString(futureTime_30minKey)) - (DateTime.Now - DateTime.MinValue).TotalSeconds);

            SetTime(remainTime, remainTimeValue);
            SetTime(remainTime2, remainTimeValue);

            // Setting the flag back to 0 starts the hidden countdown toward the time stored when
            // this showing began.
            if (remainTimeValue <= 0)
            {
                PlayerPrefs.SetInt(SpecialOfferShowFlag, 0);

                hideSpecialOffer();
            }
        }

    }

    public void OnShow()
    {
        UITween.ShowTween("SpecialPanel");
    }

    public void OnClose()
    {
        UITween.HideTween("SpecialPanel");
    }



    /// <summary>
    /// True while the flag is 0 or not yet stored, i.e. during the hidden phase.
    /// </summary>
    public bool CanUpdateTime()
    {
        if (PlayerPrefs.GetInt(SpecialOfferShowFlag) == 1)
        {
            return false;
        }
        return true;

    }


    public void showSpecialOffer()
    {
        if (transform.localScale != Vector3.one)
        {
            transform.localScale = Vector3.one;
        }
    }
    public void hideSpecialOffer()
    {
        if (transform.localScale != Vector3.zero)
        {
            transform.localScale = Vector3.zero;

            OnClose();
        }
    }

    public void SetTime(Text text, float time)
    {
        // Under an hour the time shows as mm:ss, e.g. 125.7 gives 02:05. From an hour up it shows
        // as hh:mm:ss, where Hours leaves out whole days.
        if (time < 3600)
        {
            int min = (int)(time / 60);
            int sec = (int)(time - min * 60);
            text.text = min.ToString("00") + ":" + sec.ToString("00");
        }
        else
        {
            TimeSpan span = TimeSpan.FromSeconds(time);

            text.text = string.Format("{0:D2}:{1:D2}:{2:D2}",
                            span.Hours,
                            span.Minutes,
                            span.Seconds);


        }
    }


}
