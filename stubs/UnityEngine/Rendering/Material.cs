// Stand-in for Unity's Material and Shader: named shader properties (colours, floats, textures, offsets) kept as state.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();
        Shader() { }
        // Every shader name resolves (the stand-in draws nothing); the same name gives the same Shader.
        public static Shader Find(string name)
        {
            if (!found.TryGetValue(name, out Shader s) || !s) found[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Material : Object
    {
        // Replaced, never changed in place, so a copy (new Material(m) or Instantiate) never shares later writes.
        Dictionary<string, object> props = new Dictionary<string, object>();
        public Shader shader { get; set; }

        Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; props = source.props; name = source.name; }

        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }

        void Set(string key, object value) => props = new Dictionary<string, object>(props) { [key] = value };
        T Get<T>(string key, T fallback) => props.TryGetValue(key, out object v) ? (T)v : fallback;

        public void SetColor(string name, Color value) => Set(name, value);
        public Color GetColor(string name) => Get(name, Color.white);
        public void SetFloat(string name, float value) => Set(name, value);
        public float GetFloat(string name) => Get(name, 0f);
        public void SetTexture(string name, Texture value) => Set(name, value);
        public Texture GetTexture(string name) => Get<Texture>(name, null);
        public void SetTextureOffset(string name, Vector2 value) => Set(name + "_Offset", value);
        public Vector2 GetTextureOffset(string name) => Get(name + "_Offset", Vector2.zero);
    }
}
