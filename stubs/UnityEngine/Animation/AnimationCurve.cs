// Stand-in for Unity's AnimationCurve and Keyframe: keys sorted by time, evaluated by straight lines between them.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0f; }
    }

    [Serializable]
    public class AnimationCurve
    {
        Keyframe[] m_Keys;

        public AnimationCurve() : this(Array.Empty<Keyframe>()) { }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public Keyframe[] keys { get => (Keyframe[])m_Keys.Clone(); set => m_Keys = (value ?? Array.Empty<Keyframe>()).OrderBy(k => k.time).ToArray(); }

        public int AddKey(float time, float value)
        {
            // A key at a time that is already taken is added here as a second key, while Unity
            // adds no key and returns -1.
            keys = m_Keys.Append(new Keyframe(time, value)).ToArray();
            return Array.FindIndex(m_Keys, k => k.time == time);
        }

        // Clamped to the first and last keys outside their range.
        public float Evaluate(float time)
        {
            if (m_Keys.Length == 0) return 0f;
            if (time <= m_Keys[0].time) return m_Keys[0].value;
            for (int i = 1; i < m_Keys.Length; i++)
                if (time <= m_Keys[i].time)
                {
                    Keyframe a = m_Keys[i - 1], b = m_Keys[i];
                    return b.time > a.time ? Mathf.Lerp(a.value, b.value, (time - a.time) / (b.time - a.time)) : b.value;
                }
            return m_Keys[m_Keys.Length - 1].value;
        }
    }
}
