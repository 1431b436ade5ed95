using UnityEngine;

/// <summary>The game's time scale: 0 pauses the game, 1 runs it.</summary>
public static class TimeManager
{
    public static float scale
    {
        get { return Time.timeScale; }
        set { Time.timeScale = value; }
    }
}
