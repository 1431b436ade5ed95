// Stand-in for Unity's Light and LensFlare: colour and intensity kept as state.
namespace UnityEngine
{
    public sealed class Light : Behaviour
    {
        public float intensity { get; set; } = 1f;
        public Color color { get; set; } = Color.white;
    }

    public sealed class LensFlare : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }
}
