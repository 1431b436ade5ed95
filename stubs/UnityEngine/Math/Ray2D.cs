// Stand-in for Unity's Ray2D value type: real math, written from the callers.
using System;

namespace UnityEngine
{
    public struct Ray2D : IFormattable
    {
        Vector2 m_Origin, m_Direction;

        public Ray2D(Vector2 origin, Vector2 direction) { m_Origin = origin; m_Direction = direction.normalized; }

        public Vector2 origin { get => m_Origin; set => m_Origin = value; }
        public Vector2 direction { get => m_Direction; set => m_Direction = value.normalized; }
        public Vector2 GetPoint(float distance) => m_Origin + m_Direction * distance;

        public override string ToString() => ToString(null, null);
        public string ToString(string format) => ToString(format, null);
        public string ToString(string format, IFormatProvider fp) => $"Origin: {m_Origin.ToString(format, fp)}, Dir: {m_Direction.ToString(format, fp)}";
    }
}
