// The stand-in's frame loop and host API. Unity has no such class: the host and the tests drive the
// game through it (Step, Run, Reset, AddAsset, input setters).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static partial class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static string pendingScene;
        static AsyncOperation pendingSceneOp;
        static float fixedAccumulator;

        /// <summary>Every line logged through Debug since the last Reset.</summary>
        public static readonly List<string> Log = new List<string>();
        /// <summary>When true, each log line is also written to the console (the host sets it).</summary>
        public static bool Echo;
        /// <summary>Called with the scene name when a scene loads, before sceneLoaded is raised: the host builds the scene there.</summary>
        public static Action<string> SceneBuilder;
        internal static Action<GameObject, PrimitiveType> Primitive;
        internal static event Action PhysicsStep;
        /// <summary>Raised by Reset, for stand-ins that keep global state (e.g. MasterAudio).</summary>
        internal static event Action Resetting;

        /// <summary>Runs one frame of the given length.</summary>
        public static void Step(float seconds)
        {
            Time.BeginFrame(seconds);
            RunStarts();
            fixedAccumulator += Time.deltaTime;
            while (fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Time.inFixedStep = true;
                Time.fixedTime += Time.fixedDeltaTime;
                CallAll("FixedUpdate");
                PhysicsStep?.Invoke();
                Coroutines.Resume(Coroutines.Phase.Fixed);
                Time.inFixedStep = false;
            }
            RunStarts();
            CallAll("Update");
            Invokes.Run();
            Coroutines.Resume(Coroutines.Phase.Frame);
            CallAll("LateUpdate");
            Coroutines.Resume(Coroutines.Phase.EndOfFrame);
            ProcessDestroys();
            ProcessSceneLoad();
            Input.EndFrame();
        }

        /// <summary>Runs frames of 1/60 s for the given time (at least one frame).</summary>
        public static void Run(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds * 60f));
            for (int i = 0; i < frames; i++) Step(1f / 60f);
        }

        /// <summary>A quit and a new start: saves PlayerPrefs and reads them back, destroys every object,
        /// clears time, input, registered assets and the log.</summary>
        public static void Reset()
        {
            PlayerPrefs.Save();
            foreach (GameObject go in objects) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
            foreach (Object o in assets.Values) o.destroyed = true;
            objects.Clear(); behaviours.Clear(); pendingStart.Clear(); destroyQueue.Clear(); assets.Clear();
            Coroutines.Clear(); Invokes.Clear();
            pendingScene = null; pendingSceneOp = null; fixedAccumulator = 0f;
            Time.Reset(); Input.Reset();
            SceneManagement.SceneManager.Reset();
            Resources.placeholders.Clear();
            PlayerPrefs.Load();
            Resetting?.Invoke();
            Log.Clear();
        }

        /// <summary>Registers a prefab or asset for Resources.Load(path). A GameObject becomes an asset:
        /// out of the scene, its scripts asleep until it is instantiated.</summary>
        public static void AddAsset(string path, Object obj)
        {
            if (obj is GameObject go) go.isAsset = true;
            assets[path] = obj;
        }
        /// <summary>A new empty prefab (an asset GameObject) to build children and components on.</summary>
        public static GameObject Prefab(string name) => new GameObject(name) { isAsset = true };
        internal static IEnumerable<string> AssetsUnder(string folder)
            => assets.Keys.Where(k => folder.Length == 0 || k.StartsWith(folder.TrimEnd('/') + "/")).ToArray();
        internal static Object FindAsset(string path) => assets.TryGetValue(path, out Object o) && o ? o : null;

        public static void SetAxis(string name, float value) => Input.axes[name] = value;
        public static void SetButton(string name, bool down) => Input.SetButton(name, down);
        public static void SetKey(KeyCode key, bool down) => Input.SetButton(key.ToString(), down);
        public static void SetMousePosition(Vector3 position) => Input.mousePosition = position;
        /// <summary>Mouse button 0 goes down for the next frame and up the frame after.</summary>
        public static void Click() => Input.Click();

        internal static void Write(string line)
        {
            Log.Add(line);
            if (Echo) Console.WriteLine(line);
        }

        // --- objects and lifecycle ---
        internal static void Register(GameObject go) => objects.Add(go);
        internal static IEnumerable<GameObject> SceneObjects()
            => objects.Where(g => !g.destroyed && !g.transform.root.gameObject.isAsset).ToArray();

        internal static void ComponentAdded(Component c)
        {
            if (c.owner.activeInHierarchy) Wake(c);
        }

        static void Wake(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                if (c is MonoBehaviour mb) { behaviours.Add(mb); pendingStart.Add(mb); }
                Messages.Call(c, "Awake", null, true);
                if (c.destroyed) return;
            }
            if (c is Behaviour b && b.enabled) Messages.Call(c, "OnEnable", null, true);
        }

        internal static void ActiveChanged(GameObject root, bool nowActive)
        {
            foreach (GameObject g in root.Hierarchy(true).ToArray())
            {
                if (nowActive)
                {
                    if (!g.activeInHierarchy) continue;
                    foreach (Component c in g.components.ToArray()) if (!c.destroyed) Wake(c);
                }
                else
                {
                    bool wasActive = true;
                    for (Transform t = g.transform; t != root.transform; t = t.parent) wasActive &= t.gameObject.activeSelf;
                    if (!wasActive) continue;
                    foreach (Component c in g.components.ToArray())
                    {
                        if (c is MonoBehaviour mb) Coroutines.StopAll(mb);
                        if (c.awoken && c is Behaviour b && b.enabled) Messages.Call(c, "OnDisable", null, true);
                    }
                }
            }
        }

        internal static void EnabledChanged(Behaviour b, bool enabled)
            => Messages.Call(b, enabled ? "OnEnable" : "OnDisable", null, true);

        static void RunStarts()
        {
            foreach (MonoBehaviour mb in pendingStart.ToArray())
            {
                if (mb.destroyed) { pendingStart.Remove(mb); continue; }
                if (!mb.isActiveAndEnabled) continue;
                pendingStart.Remove(mb);
                mb.started = true;
                object result = Messages.Call(mb, "Start", null, true);
                if (result is System.Collections.IEnumerator e) Coroutines.Start(mb, e, "Start");
            }
        }

        static void CallAll(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (!mb.destroyed && mb.started && mb.isActiveAndEnabled) Messages.Call(mb, message, null, true);
        }

        // --- destroy ---
        internal static void QueueDestroy(Object obj, float delay) => destroyQueue.Add((obj, Time.time + delay));

        static void ProcessDestroys()
        {
            foreach (var entry in destroyQueue.ToArray())
            {
                if (entry.at > Time.time) continue;
                destroyQueue.Remove(entry);
                if (entry.obj) DestroyNow(entry.obj);
            }
            objects.RemoveAll(g => g.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is GameObject go)
            {
                foreach (GameObject g in go.Hierarchy(true).Reverse().ToArray())
                {
                    foreach (Component c in g.components.ToArray()) Teardown(c, g.activeInHierarchy);
                    g.destroyed = true;
                }
                go.transform.parentTransform?.children.Remove(go.transform);
            }
            else if (obj is Transform t && t.owner != null) Debug.LogError("Destroying the transform component is not permitted.");
            else if (obj is Component comp)
            {
                Teardown(comp, comp.owner != null && comp.owner.activeInHierarchy);
                comp.owner?.components.Remove(comp);
            }
            else obj.destroyed = true;
            obj.OnDestroyed();
        }

        static void Teardown(Component c, bool active)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour mb) { Coroutines.StopAll(mb); Invokes.Cancel(mb, null); }
            if (c.awoken && active && c is Behaviour b && b.enabled) Messages.Call(c, "OnDisable", null, true);
            if (c.awoken) Messages.Call(c, "OnDestroy", null, true);
            c.destroyed = true;
        }

        // --- scenes ---
        internal static AsyncOperation QueueScene(string name)
        {
            if (!SceneManagement.SceneManager.buildScenes.Contains(name))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return null;
            }
            pendingScene = name;
            return pendingSceneOp = new AsyncOperation();
        }

        static void ProcessSceneLoad()
        {
            if (pendingScene == null) return;
            string name = pendingScene;
            AsyncOperation op = pendingSceneOp;
            pendingScene = null;
            foreach (GameObject root in SceneObjects().Where(g => g.transform.parent == null && !g.keepOnLoad).ToArray())
                DestroyNow(root);
            objects.RemoveAll(g => g.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
            SceneManagement.SceneManager.Activate(name);
            Time.timeSinceLevelLoadStart = Time.time;
            SceneBuilder?.Invoke(name);
            SceneManagement.SceneManager.RaiseLoaded();
            // The operation completes in the frame the scene loads, even when allowSceneActivation
            // is false; Unity holds such a load at 0.9 progress until it is set true.
            op?.Complete();
        }
    }
}
