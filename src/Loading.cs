using UnityEngine.SceneManagement;

/// <summary>Opens the loading scene first, then the target scene once the loading scene is up; records the scene being left.</summary>
public static class Loading
{
    public static string nextScene;

    private static string loadingScene;

    public static void LoadScene(string scene, string loadingSceneName)
    {
        ChangeScene.lastSceneName = SceneManager.GetActiveScene().name;
        nextScene = scene;
        loadingScene = loadingSceneName;
        SceneManager.sceneLoaded -= OnSceneLoaded;
        SceneManager.sceneLoaded += OnSceneLoaded;
        SceneManager.LoadScene(loadingSceneName);
    }

    private static void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        if (scene.name != loadingScene)
        {
            return;
        }
        SceneManager.sceneLoaded -= OnSceneLoaded;
        SceneManager.LoadScene(nextScene);
    }
}
