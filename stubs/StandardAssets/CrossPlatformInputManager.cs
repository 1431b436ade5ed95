// Stand-in for Unity Standard Assets' CrossPlatformInputManager: reads the engine's input axes and buttons.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name) => Input.GetAxis(name);
        public static bool GetButton(string name) => Input.GetButton(name);
    }
}
