using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a fresh game: a new save folder, an empty engine world.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + System.Environment.ProcessId);
        Engine.Reset();
        PlayerPrefs.DeleteAll();
    }

    /// <summary>A quit and a new start of the game.</summary>
    protected static Main Restart()
    {
        Engine.Reset();
        return Main.Sington();
    }
}
