// Stand-in for Unity's Gizmos (editor drawing: the colour is kept, draws do nothing) and Handheld (vibration is logged).
namespace UnityEngine
{
    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawCube(Vector3 center, Vector3 size) { }
    }

    public static class Handheld
    {
        public static void Vibrate() => Debug.Log("Handheld.Vibrate");
    }
}
