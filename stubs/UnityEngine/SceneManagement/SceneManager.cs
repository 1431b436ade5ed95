// Stand-in for Unity's SceneManager: a load takes effect at the end of the frame (Engine), destroying
// every object not kept with DontDestroyOnLoad, and raises sceneLoaded.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        internal string sceneName;
        internal int index;
        public string name => sceneName ?? "";
        public int buildIndex => index;
        public bool isLoaded => sceneName != null;
        public bool IsValid() => sceneName != null;
        public string path => "Assets/" + name + ".unity";
    }

    public static class SceneManager
    {
        /// <summary>The scenes of the build, in order (src/SRScenes.cs); only these load (the host adds its editor scene).</summary>
        public static readonly List<string> buildScenes = new List<string> { "Spalsh_CG", "Cover", "Loading", "Garage", "ingame" };
        static Scene active;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static int sceneCountInBuildSettings => buildScenes.Count;
        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) => Engine.QueueScene(sceneName);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Engine.QueueScene(sceneName);
        public static void LoadScene(int sceneBuildIndex) => Engine.QueueScene(buildScenes[sceneBuildIndex]);
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.QueueScene(sceneName);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) => Engine.QueueScene(sceneName);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => Engine.QueueScene(buildScenes[sceneBuildIndex]);

        internal static void Activate(string name) => active = new Scene { sceneName = name, index = buildScenes.IndexOf(name) };
        internal static void RaiseLoaded() => sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        internal static void Reset() { active = default; sceneLoaded = null; }
    }
}
