// Stand-in for Unity's Camera: Camera.main and a pinhole projection onto the Screen.width x Screen.height screen.
using System.Linq;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public float aspect => (float)Screen.width / Screen.height;

        // The first enabled, active camera tagged "MainCamera".
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera"));

        // x, y in pixels from the bottom-left corner; z is the distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float w = Screen.width, h = Screen.height;
            float k = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * (Mathf.Abs(p.z) < 1e-6f ? 1e-6f : p.z);
            return new Vector3(w * 0.5f * (1f + p.x / (k * aspect)), h * 0.5f * (1f + p.y / k), p.z);
        }
    }
}
