using UnityEngine;

/// <summary>After a won level, pops the free-mode window while free mode is still locked.</summary>
public class FreeModeTipManage : MonoBehaviour
{
    public static FreeModeTipManage single;

    void Awake()
    {
        single = this;
    }

    public void CheckPopWindowTip()
    {
        if (!ModeInfo.GetSington().UnlockFreeMode())
        {
            UITween.ShowTween("FreeModePanel");
        }
    }
}
