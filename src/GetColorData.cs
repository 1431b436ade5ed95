/*
 * Context-menu helper that writes nowColor as comma-separated 0-255 RGB values followed by a fixed
 * alpha of 255.
 */
using UnityEngine;

public class GetColorData : MonoBehaviour
{
    public Color nowColor;
    public string colordata;

    [ContextMenu("获取颜色")]
    public void GetColor()
    {
        Color color = nowColor;
        colordata = string.Empty;
        // The int cast truncates: a channel of 0.5 gives 127.5, stored as 127.
        colordata = (int)(color.r * 255f) + ","; //red
        colordata = colordata + (int)(color.g * 255f) + ","; //green
        colordata = colordata + (int)(color.b * 255f) + ","; //blue
        colordata += "255"; //alpha
    }
}
