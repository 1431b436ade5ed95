// Stand-ins for the SDK's cross-promotion and rating services: they only log.
using System;
using UnityEngine;

public static class MoreGameButton
{
    public static void OpenMoreGames(bool inGame, string from) => Debug.Log("SDK: more games");
}

public static class RatemeButton
{
    public static void ShowGameRatePage() => Debug.Log("SDK: rate page");
}

public class RatemeLevelHandler
{
    static RatemeLevelHandler instance;
    public static RatemeLevelHandler GetInstance() => instance ??= new RatemeLevelHandler();

    /// <summary>No rating prompt here: the level's follow-up runs at once.</summary>
    public void CompleteLevel(string levelId, Action onDone)
    {
        Debug.Log("SDK: level " + levelId + " completed");
        onDone?.Invoke();
    }
}

namespace PromotSystem
{
    public class PromotSystemManagers
    {
        static PromotSystemManagers instance;
        public static PromotSystemManagers Instance() => instance ??= new PromotSystemManagers();

        /// <summary>No cross-promotion is available here.</summary>
        public bool enablePromot;
    }
}
