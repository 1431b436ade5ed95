// Stand-in for TypeSafe's Layer, InputAxis and Scene: the handles the generated SRLayers, SRInput and SRScenes hold.
using System;

namespace TypeSafe
{
    [Serializable]
    public struct Layer
    {
        public readonly string name;
        public readonly int index;
        public Layer(string name, int index) { this.name = name; this.index = index; }
        public static implicit operator int(Layer layer) => layer.index;
        public override string ToString() => name;
    }

    public class InputAxis
    {
        public readonly string name;
        public InputAxis(string name) { this.name = name; }
        public override string ToString() => name;
    }

    public class Scene
    {
        public readonly string name;
        public readonly int index;
        public Scene(string name, int index) { this.name = name; this.index = index; }
        public override string ToString() => name;
    }
}
