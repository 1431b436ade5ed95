using UnityEngine;

/// <summary>
/// The game mode: whether the player is in free mode, and the saved free-mode unlock.
/// </summary>
public class ModeInfo : MonoBehaviour
{
    /// <summary>The PlayerPrefs key that is 1 once free mode is bought or unlocked by an ad.</summary>
    public string FreeModeIsUnLock = "FreeModeIsUnLock";

    private bool inFreeMode;

    private static ModeInfo sington;

    public static ModeInfo GetSington()
    {
        if (sington == null)
        {
            GameObject go = new GameObject("ModeInfo");
            DontDestroyOnLoad(go);
            sington = go.AddComponent<ModeInfo>();
        }
        return sington;
    }

    /// <summary>A new round from the menus starts outside free mode.</summary>
    public void GameStartSet()
    {
        inFreeMode = false;
    }

    public bool UnlockFreeMode()
    {
        return PlayerPrefs.GetInt(FreeModeIsUnLock, 0) == 1;
    }

    /// <summary>A tap on the free-mode entry: free mode is on only while it is unlocked.</summary>
    public void EnterFreeMode()
    {
        inFreeMode = UnlockFreeMode();
    }

    public bool IsInFreeMode()
    {
        return inFreeMode;
    }
}
