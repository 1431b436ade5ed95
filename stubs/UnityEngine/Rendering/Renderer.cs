// Stand-in for Unity's Renderer family (MeshRenderer, SkinnedMeshRenderer, SpriteRenderer) and StaticBatchingUtility:
// enabled flag, material slots and sprite state; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] m_Materials = Array.Empty<Material>();
        [NonSerialized] readonly HashSet<Material> owned = new HashSet<Material>();

        public bool enabled { get; set; } = true;

        public Material sharedMaterial
        {
            get => m_Materials.Length > 0 ? m_Materials[0] : null;
            set { var a = m_Materials.Length > 0 ? (Material[])m_Materials.Clone() : new Material[1]; a[0] = value; m_Materials = a; }
        }
        public Material[] sharedMaterials
        {
            get => (Material[])m_Materials.Clone();
            set => m_Materials = value == null ? Array.Empty<Material>() : (Material[])value.Clone();
        }

        // As in Unity, reading material(s) gives this renderer its own copy of each shared material, made on first access.
        public Material material
        {
            get
            {
                if (m_Materials.Length == 0) m_Materials = new[] { new Material(Shader.Find("Standard")) { name = "Default-Material" } };
                return Own(0);
            }
            set => sharedMaterial = value;
        }
        public Material[] materials
        {
            get { for (int i = 0; i < m_Materials.Length; i++) Own(i); return sharedMaterials; }
            set => sharedMaterials = value;
        }

        Material Own(int i)
        {
            Material m = m_Materials[i];
            if (m == null || owned.Contains(m)) return m;
            m = new Material(m) { name = m.name + " (Instance)" };
            owned.Add(m);
            return m_Materials[i] = m;
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public static class StaticBatchingUtility
    {
        // Batching only speeds up drawing; the stand-in draws nothing.
        public static void Combine(GameObject staticBatchRoot) { }
    }
}
