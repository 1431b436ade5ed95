// Stand-in for Realistic Car Controller's RCCSkidmarks: records mark sections (a strip markWidth wide) joined to
// the previous section given by lastIndex; no mesh is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

public class RCCSkidmarks : MonoBehaviour
{
    [Serializable]
    public class MarkSection
    {
        public Vector3 pos, normal, posl, posr;
        public float intensity;
        public int lastIndex;
    }

    public int maxMarks = 1024;
    public float markWidth = 0.275f;
    public List<MarkSection> marks = new List<MarkSection>();
    int nextIndex;

    /// <summary>Adds a section at pos (joined to lastIndex's, or a new strip when -1) and returns its index; a ring of maxMarks.</summary>
    public int AddSkidMark(Vector3 pos, Vector3 normal, float intensity, int lastIndex)
    {
        if (intensity < 0f) return -1;
        var mark = new MarkSection { pos = pos, normal = normal, intensity = Mathf.Min(intensity, 1f), lastIndex = lastIndex };
        MarkSection last = lastIndex >= 0 && lastIndex < marks.Count ? marks[lastIndex] : null;
        if (last != null)
        {
            Vector3 side = Vector3.Cross(pos - last.pos, normal).normalized * (markWidth * 0.5f);
            mark.posl = pos + side; mark.posr = pos - side;
            if (last.lastIndex == -1) { last.posl = last.pos + side; last.posr = last.pos - side; }
        }
        else mark.posl = mark.posr = pos;

        int index = nextIndex;
        if (index < marks.Count) marks[index] = mark; else marks.Add(mark);
        nextIndex = (index + 1) % Mathf.Max(1, maxMarks);
        return index;
    }
}
