using UnityEngine;

/// <summary>The info that offers a locked item for a watched ad; the garage closes it when it leaves the paint tab.</summary>
public class WatchAdToUnlockItem : MonoBehaviour
{
    public static void CloseInfo()
    {
        UITween.HideTween("WatchAdToUnlockItem");
    }
}
