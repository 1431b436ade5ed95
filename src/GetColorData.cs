using UnityEngine;

public class GetColorData : MonoBehaviour
{
    public Color nowColor;
    public string colordata;

    [ContextMenu("获取颜色")]
    public void GetColor()
    {
        Color colortemp = nowColor;
        colordata = string.Empty;
        // The casts truncate, so a red of 0.999 gives 254, not 255; alpha is always written as
        // 255.
        colordata = (int)(colortemp.r * 255f) + ","; //red
        colordata = colordata + (int)(colortemp.g * 255f) + ","; //green
        colordata = colordata + (int)(colortemp.b * 255f) + ","; //blue
        colordata += "255"; //alpha
    }
}
