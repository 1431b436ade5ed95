// Stand-in for Unity's Input: axes, buttons, keys and mouse buttons read a state that the host sets
// through Engine (SetAxis, SetButton, SetKey, Click).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        LeftShift = 304, LeftControl = 306,
        Mouse0 = 323, Mouse1, Mouse2,
    }

    public static class Input
    {
        class Button { public bool held; public int downFrame = -1, upFrame = -1; }
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly Dictionary<string, Button> buttons = new Dictionary<string, Button>();
        static bool clickPending, releasePending;

        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// Always zero here, while Unity reports the device's accelerometer reading.
        /// </summary>
        public static Vector3 acceleration => Vector3.zero;
        public static bool multiTouchEnabled { get; set; }
        /// <summary>
        /// Always 0 here, while Unity counts the touches currently on the screen.
        /// </summary>
        public static int touchCount => 0;
        public static bool anyKey { get { foreach (Button b in buttons.Values) if (b.held) return true; return false; } }
        public static bool anyKeyDown { get { foreach (Button b in buttons.Values) if (b.downFrame == Time.frameCount) return true; return false; } }

        /// <summary>
        /// An axis that was never set gives 0 here, while Unity throws an ArgumentException for an
        /// axis name that is not set up in the Input Manager.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
        public static float GetAxisRaw(string axisName) => Mathf.Sign(GetAxis(axisName)) * (GetAxis(axisName) == 0f ? 0f : 1f);

        static Button Get(string name) => buttons.TryGetValue(name, out Button b) ? b : null;
        /// <summary>
        /// An unknown button name gives false here, while Unity throws an ArgumentException for a
        /// button that is not set up in the Input Manager.
        /// </summary>
        public static bool GetButton(string buttonName) => Get(buttonName)?.held ?? false;
        public static bool GetButtonDown(string buttonName) => Get(buttonName)?.downFrame == Time.frameCount;
        public static bool GetButtonUp(string buttonName) => Get(buttonName)?.upFrame == Time.frameCount;
        public static bool GetKey(KeyCode key) => GetButton(key.ToString());
        public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString());
        public static bool GetKeyUp(KeyCode key) => GetButtonUp(key.ToString());
        public static bool GetKey(string name) => GetButton(name);
        public static bool GetKeyDown(string name) => GetButtonDown(name);
        public static bool GetKeyUp(string name) => GetButtonUp(name);
        public static bool GetMouseButton(int button) => GetButton("Mouse" + button);
        public static bool GetMouseButtonDown(int button) => GetButtonDown("Mouse" + button);
        public static bool GetMouseButtonUp(int button) => GetButtonUp("Mouse" + button);

        // A change made between frames is seen by the next frame (Time.frameCount + 1).
        internal static void SetButton(string name, bool down)
        {
            if (!buttons.TryGetValue(name, out Button b)) buttons[name] = b = new Button();
            if (b.held == down) return;
            b.held = down;
            if (down) b.downFrame = Time.frameCount + 1; else b.upFrame = Time.frameCount + 1;
        }

        internal static void Click() { SetButton("Mouse0", true); clickPending = true; }

        internal static void EndFrame()
        {
            if (releasePending) { releasePending = false; SetButton("Mouse0", false); }
            if (clickPending) { clickPending = false; releasePending = true; }
        }

        internal static void Reset()
        {
            axes.Clear(); buttons.Clear();
            clickPending = releasePending = false;
            mousePosition = Vector3.zero;
        }
    }
}
