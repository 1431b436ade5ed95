using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's strength (oil), saved: it refills one point every addOilTime seconds of real time up
/// to maxOil; a watched ad or a gift adds a share of it at once.
/// </summary>
public class OilAdder : MonoBehaviour
{
    public float maxOil = 100;
    public float addOilTime = 60;
    /// <summary>Seconds to the next point.</summary>
    public float remainAddoilTime;

    private static OilAdder sington;

    public static OilAdder GetSington()
    {
        if (sington == null)
        {
            GameObject go = new GameObject("OilAdder");
            DontDestroyOnLoad(go);
            sington = go.AddComponent<OilAdder>();
        }
        return sington;
    }

    public float oil
    {
        get { return PlayerPrefs.GetFloat("Oil", maxOil); }
        set { PlayerPrefs.SetFloat("Oil", Mathf.Clamp(value, 0, maxOil)); }
    }

    void Update()
    {
        remainAddoilTime -= Time.unscaledDeltaTime;
        if (oil >= maxOil)
        {
            remainAddoilTime = addOilTime;
        }
        else if (remainAddoilTime <= 0)
        {
            oil += 1;
            remainAddoilTime = addOilTime;
        }
    }

    public float OilPesent()
    {
        return oil / maxOil * 100;
    }

    /// <summary>Shows the seconds as mm:ss.</summary>
    public void SetTime(Text label, float seconds)
    {
        label.text = string.Format("{0:00}:{1:00}", (int)seconds / 60, (int)seconds % 60);
    }

    public void WatchADsdPlayerLife(float percent)
    {
        oil += maxOil * percent / 100;
        NotificationCenter.DefaultCenter.PostNotification(this, "OnBuyOil");
    }
}
