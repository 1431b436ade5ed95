// Stand-in for CN Controls' CnInputManager: reads the engine's input axes (the on-screen sticks feed the same axes).
using UnityEngine;

namespace CnControls
{
    public static class CnInputManager
    {
        public static float GetAxis(string axisName) => Input.GetAxis(axisName);
    }
}
