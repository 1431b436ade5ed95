/*
 * Sets the screen resolution by the mode in setType, at Awake when autoSet is on. The mobile mode
 * fits the design size to the screen's aspect and, when that is narrower than the screen, applies
 * it full screen, keeping the size in scaleWidth and scaleHeight. The design mode asks for a width
 * 1.66667 times the screen height. It then switches to the design size when the screen is wider
 * than designedWidth.
 */
using UnityEngine;

public class SetScreen : MonoBehaviour
{
    public enum SetScreenType
    {
        DontSet = 0,
        SetMobileResolutionScale,
        SetDesignResolutionScale,
    }

    private int scaleWidth;
    private int scaleHeight;

    public SetScreenType setType = SetScreenType.SetMobileResolutionScale;
    public int designedWidth = 1280;
    public int designedHight = 768;

    public bool autoSet = true;

    void Awake()
    {
        if (autoSet)
        {
            Set();
        }
    }

    public void Set()
    {
        if (setType == SetScreenType.SetDesignResolutionScale)
        {
            SetDesignResolutionScale();
        }
        else if (setType == SetScreenType.SetMobileResolutionScale)
        {
            SetMobileResolutionScale();
        }
        else
        {
            Debug.Log("Don't Set Screen Resolution!");
        }
    }


    public void SetMobileResolutionScale()
    {
        // 檢查是否適配解析度
        if (scaleWidth == 0 && scaleHeight == 0)
        {
            int screenWidth = Screen.currentResolution.width;
            int screenHeight = Screen.currentResolution.height;
            int targetWidth = designedWidth;
            int targetHeight = designedHight;
            float designAspect = (targetWidth * 1.0f) / (targetHeight * 1.0f);
            float screenAspect = (screenWidth * 1.0f) / (screenHeight * 1.0f);
            // Widens or heightens the design size to match the screen's aspect: 1280×768 (1.667)
            // on a 1920×1080 screen (1.778) becomes floor(768 × 1.778) = 1365 × 768.
            if (designAspect < screenAspect)
            {
                targetWidth = Mathf.FloorToInt(targetHeight * screenAspect);
            }
            else if (designAspect > screenAspect)
            {
                targetHeight = Mathf.FloorToInt(targetWidth / screenAspect);
            }

            // Compares the widths: 1365 / 1920 ≈ 0.71, so the size is stored. A design size at
            // least as wide as the screen leaves nothing set.
            float scale = (targetWidth * 1.0f) / (screenWidth * 1.0f);
            if (scale < 1)
            {
                scaleWidth = targetWidth;
                scaleHeight = targetHeight;
            }
        }
        if (scaleWidth > 0 && scaleHeight > 0)
        {
            // Each call moves the width to the other parity: 1365 becomes 1364, and an even width
            // gains one.
            if ((scaleWidth % 2) == 0)
            {
                scaleWidth++;
            }
            else
            {
                scaleWidth--;
            }
            Debug.Log("SetMobileResolutionScale:" + scaleWidth + ":" + scaleHeight);
            Screen.SetResolution(scaleWidth, scaleHeight, true);
        }
    }

    public void SetDesignResolutionScale()
    {
        // E.g. a height of 1080 asks for 1800 × 1080 in a window. If Screen.width then exceeds
        // designedWidth, the design size is set full screen instead.
        float resWidth = Screen.height * 1.66667f;
        Screen.SetResolution((int)resWidth, Screen.height, false);

        if (Screen.width > designedWidth)
        {
            Screen.SetResolution(designedWidth, designedHight, true);
        }
    }


    /// <summary>
    /// [回復時呼叫] 視窗從最小化回復時觸發
    /// </summary>
    private void OnApplicationPause(bool paused)
    {
    }
}
