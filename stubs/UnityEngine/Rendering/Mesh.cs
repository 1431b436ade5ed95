// Stand-in for Unity's Mesh and MeshFilter: vertex and index arrays kept (copied in and out, as Unity does), bounds from the vertices.
using System;

namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        // Arrays are replaced, never changed in place, so Instantiate's copy shares nothing that changes.
        Vector3[] m_Vertices = Array.Empty<Vector3>(), m_Normals = Array.Empty<Vector3>();
        Vector4[] m_Tangents = Array.Empty<Vector4>();
        Vector2[] m_UV = Array.Empty<Vector2>();
        int[] m_Triangles = Array.Empty<int>();

        public Mesh() { }

        public Vector3[] vertices { get => (Vector3[])m_Vertices.Clone(); set { m_Vertices = Copy(value); RecalculateBounds(); } }
        public Vector3[] normals { get => (Vector3[])m_Normals.Clone(); set => m_Normals = Copy(value); }
        public Vector4[] tangents { get => (Vector4[])m_Tangents.Clone(); set => m_Tangents = Copy(value); }
        public Vector2[] uv { get => (Vector2[])m_UV.Clone(); set => m_UV = Copy(value); }
        public int[] triangles { get => (int[])m_Triangles.Clone(); set => m_Triangles = Copy(value); }
        public int vertexCount => m_Vertices.Length;
        public Bounds bounds { get; set; }

        static T[] Copy<T>(T[] a) => a == null ? Array.Empty<T>() : (T[])a.Clone();

        public void Clear()
        {
            m_Vertices = m_Normals = Array.Empty<Vector3>();
            m_Tangents = Array.Empty<Vector4>();
            m_UV = Array.Empty<Vector2>();
            m_Triangles = Array.Empty<int>();
            bounds = default;
        }

        public void RecalculateBounds()
        {
            if (m_Vertices.Length == 0) { bounds = default; return; }
            var b = new Bounds(m_Vertices[0], Vector3.zero);
            foreach (Vector3 v in m_Vertices) b.Encapsulate(v);
            bounds = b;
        }
    }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
        [NonSerialized] Mesh instance;

        // Unity's mesh getter gives this filter its own copy of the shared mesh (a new mesh if none).
        public Mesh mesh
        {
            get
            {
                if (sharedMesh == null) sharedMesh = new Mesh { name = "" };
                else if (!ReferenceEquals(sharedMesh, instance)) { string n = sharedMesh.name; sharedMesh = Instantiate(sharedMesh); sharedMesh.name = n + " Instance"; }
                return instance = sharedMesh;
            }
            set => sharedMesh = instance = value;
        }
    }
}
