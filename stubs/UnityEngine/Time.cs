// Stand-in for Unity's Time: advanced by the engine's frames; timeScale scales deltaTime.
namespace UnityEngine
{
    public static class Time
    {
        static float scaledDelta, unscaledDelta;
        internal static bool inFixedStep;
        internal static float timeSinceLevelLoadStart;

        public static float timeScale { get; set; } = 1f;
        public static float deltaTime => inFixedStep ? fixedDeltaTime : scaledDelta;
        public static float unscaledDeltaTime => unscaledDelta;
        /// <summary>
        /// Unity smooths this value over several frames; here it is simply the last frame's scaled
        /// delta.
        /// </summary>
        public static float smoothDeltaTime => scaledDelta;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float fixedUnscaledDeltaTime => fixedDeltaTime;
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float fixedTime { get; internal set; }
        public static float realtimeSinceStartup => unscaledTime;
        public static float timeSinceLevelLoad => time - timeSinceLevelLoadStart;
        public static int frameCount { get; private set; }

        /// <summary>
        /// The scaled delta is not capped at maximumDeltaTime here, unlike Unity, so a long frame
        /// counts in full.
        /// </summary>
        internal static void BeginFrame(float seconds)
        {
            frameCount++;
            unscaledDelta = seconds;
            unscaledTime += seconds;
            scaledDelta = seconds * timeScale;
            time += scaledDelta;
        }

        internal static void Reset()
        {
            scaledDelta = unscaledDelta = 0f;
            time = unscaledTime = fixedTime = timeSinceLevelLoadStart = 0f;
            frameCount = 0;
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
            inFixedStep = false;
        }
    }
}
