// Stand-in for Curvy's CurvySpline: a uniform Catmull-Rom curve in world space through the CurvySplineSegment
// children (in sibling order), TF spread evenly over the segments, with a sampled length table for distance <-> TF.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FluffyUnderware.Curvy
{
    public class CurvySpline : MonoBehaviour
    {
        const int Samples = 16; // length-table samples per segment
        [SerializeField] bool m_Closed;
        public CurvyUpdateMethod UpdateIn;

        [NonSerialized] readonly List<CurvySplineSegment> points = new List<CurvySplineSegment>();
        [NonSerialized] readonly List<CurvySplineSegment> segments = new List<CurvySplineSegment>();
        [NonSerialized] Vector3[] pos = new Vector3[0];          // control point positions at the last refresh
        [NonSerialized] Vector3[] samplePos = new Vector3[0];
        [NonSerialized] float[] sampleDist = new float[0];
        [NonSerialized] bool builtClosed, initialized;

        public bool Closed { get => m_Closed; set => m_Closed = value; }
        public bool IsInitialized => initialized;
        public List<CurvySplineSegment> ControlPoints { get { Check(); return points; } }
        public List<CurvySplineSegment> Segments { get { Check(); return segments; } }
        public int ControlPointCount => ControlPoints.Count;
        public int Count => Segments.Count;
        public float Length { get { Check(); return sampleDist.Length == 0 ? 0 : sampleDist[sampleDist.Length - 1]; } }
        public CurvySplineSegment FirstVisibleControlPoint => ControlPointCount > 0 ? points[0] : null;
        public CurvySplineSegment LastVisibleControlPoint => ControlPointCount > 0 ? points[points.Count - 1] : null;

        void Awake() => RefreshImmediately();
        void Update() { if (UpdateIn == CurvyUpdateMethod.Update) Check(); }
        void LateUpdate() { if (UpdateIn == CurvyUpdateMethod.LateUpdate) Check(); }
        void FixedUpdate() { if (UpdateIn == CurvyUpdateMethod.FixedUpdate) Check(); }

        public void Refresh() => RefreshImmediately();
        public void RefreshImmediately(bool controlPoints = true, bool segments = true, bool silent = false) => Build();

        /// <summary>Appends control points at the given positions (local to the spline).</summary>
        public CurvySplineSegment[] Add(params Vector3[] localPositions)
        {
            var added = new CurvySplineSegment[localPositions.Length];
            for (int i = 0; i < added.Length; i++)
            {
                added[i] = NewPoint();
                added[i].LocalPosition = localPositions[i];
            }
            Build();
            return added;
        }

        /// <summary>A new control point after insertAfter (at the end if null), at that point's position.</summary>
        public CurvySplineSegment Add(bool refresh, CurvySplineSegment insertAfter)
        {
            Check();
            CurvySplineSegment after = insertAfter != null ? insertAfter : LastVisibleControlPoint;
            CurvySplineSegment cp = NewPoint();
            cp.Position = after != null ? after.Position : transform.position;
            if (insertAfter != null) cp.transform.SetSiblingIndex(insertAfter.transform.GetSiblingIndex() + 1);
            if (refresh) Build();
            return cp;
        }

        public void Clear()
        {
            foreach (CurvySplineSegment cp in ControlPoints.ToArray()) DestroyImmediate(cp.gameObject);
            Build();
        }

        CurvySplineSegment NewPoint()
        {
            var go = new GameObject("CP" + transform.childCount.ToString("D4"));
            go.transform.SetParent(transform, false);
            return go.AddComponent<CurvySplineSegment>();
        }

        // --- interpolation (world space unless Space.Self is asked) ---
        public Vector3 Interpolate(float tf) => Interpolate(tf, Space.World);
        public Vector3 Interpolate(float tf, Space space)
        {
            Check();
            Vector3 p = segments.Count == 0 ? (pos.Length == 1 ? pos[0] : transform.position) : Eval(Seg(tf, out float f), f, false);
            return space == Space.Self ? transform.InverseTransformPoint(p) : p;
        }
        /// <summary>
        /// In this stub the Fast variants, such as InterpolateFast and GetTangentFast, work out the
        /// exact curve, just as Interpolate and GetTangent do. Curvy's fast variants read its
        /// cached approximation points instead, so their results can differ slightly from these.
        /// </summary>
        public Vector3 InterpolateFast(float tf) => Interpolate(tf);

        public Vector3 GetTangent(float tf) => GetTangent(tf, Space.World);
        public Vector3 GetTangent(float tf, Space space)
        {
            Check();
            if (segments.Count == 0) return space == Space.Self ? Vector3.forward : transform.forward;
            int i = Seg(tf, out float f);
            Vector3 d = Eval(i, f, true);
            if (d.sqrMagnitude < 1e-12f) d = P(i + 1) - P(i);
            d = d.normalized;
            return space == Space.Self ? transform.InverseTransformDirection(d) : d;
        }
        public Vector3 GetTangentFast(float tf) => GetTangent(tf);

        /// <summary>The spline's up direction made perpendicular to the tangent at tf.</summary>
        public Vector3 GetOrientationUpFast(float tf)
        {
            Vector3 t = GetTangent(tf), up = transform.up;
            Vector3 n = up - Vector3.Dot(up, t) * t;
            return n.sqrMagnitude < 1e-8f ? up : n.normalized;
        }
        public Quaternion GetOrientationFast(float tf) => Quaternion.LookRotation(GetTangent(tf), GetOrientationUpFast(tf));

        public CurvySplineSegment TFToSegment(float tf) => TFToSegment(tf, out float _);
        public CurvySplineSegment TFToSegment(float tf, out float localF)
        {
            Check();
            localF = 0;
            return segments.Count == 0 ? null : segments[Seg(tf, out localF)];
        }

        // --- distances ---
        public float TFToDistance(float tf)
        {
            Check();
            int m = sampleDist.Length - 1;
            if (m <= 0) return 0;
            float x = Mathf.Clamp01(tf) * m;
            int k = Mathf.Min((int)x, m - 1);
            return Mathf.Lerp(sampleDist[k], sampleDist[k + 1], x - k);
        }

        public float DistanceToTF(float distance)
        {
            Check();
            int m = sampleDist.Length - 1;
            if (m <= 0) return 0;
            float d = Mathf.Clamp(distance, 0, sampleDist[m]);
            int lo = 0, hi = m;
            while (hi - lo > 1) { int mid = (lo + hi) / 2; if (sampleDist[mid] <= d) lo = mid; else hi = mid; }
            float span = sampleDist[hi] - sampleDist[lo];
            return (lo + (span > 0 ? (d - sampleDist[lo]) / span : 0)) / m;
        }

        public float GetNearestPointTF(Vector3 worldPosition)
        {
            Check();
            int m = samplePos.Length - 1;
            if (m <= 0) return 0;
            int best = 0;
            for (int k = 1; k <= m; k++)
                if ((samplePos[k] - worldPosition).sqrMagnitude < (samplePos[best] - worldPosition).sqrMagnitude) best = k;
            // refine between the neighbouring samples (ternary search on the distance)
            float a = Mathf.Max(0, best - 1) / (float)m, b = Mathf.Min(m, best + 1) / (float)m;
            for (int it = 0; it < 30; it++)
            {
                float c = a + (b - a) / 3, d = b - (b - a) / 3;
                if ((Interpolate(c) - worldPosition).sqrMagnitude < (Interpolate(d) - worldPosition).sqrMagnitude) b = d; else a = c;
            }
            return (a + b) / 2;
        }

        /// <summary>Moves tf by a world distance in direction's sense; ends clamp, wrap or bounce (flipping direction). Returns the new position.</summary>
        public Vector3 MoveBy(ref float tf, ref int direction, float distance, CurvyClamping clamping)
        {
            float length = Length;
            if (length <= 0) return Interpolate(tf);
            float d = TFToDistance(tf) + distance * (direction >= 0 ? 1 : -1);
            switch (clamping)
            {
                case CurvyClamping.Loop: d = Mathf.Repeat(d, length); break;
                case CurvyClamping.PingPong:
                    while (d < 0 || d > length) { d = d > length ? 2 * length - d : -d; direction = direction >= 0 ? -1 : 1; }
                    break;
                default: d = Mathf.Clamp(d, 0, length); break;
            }
            tf = DistanceToTF(d);
            return Interpolate(tf);
        }
        public Vector3 MoveFast(ref float tf, ref int direction, float distance, CurvyClamping clamping) => MoveBy(ref tf, ref direction, distance, clamping);

        // --- cache ---
        void Check() { if (transform != null && Changed()) Build(); }

        bool Changed()
        {
            if (!initialized || builtClosed != m_Closed) return true;
            int k = 0;
            foreach (Transform c in transform)
            {
                var cp = c.GetComponent<CurvySplineSegment>();
                if (cp == null) continue;
                if (k >= points.Count || points[k] != cp || pos[k] != cp.Position) return true;
                k++;
            }
            return k != points.Count;
        }

        void Build()
        {
            points.Clear();
            foreach (Transform c in transform)
            {
                var cp = c.GetComponent<CurvySplineSegment>();
                if (cp != null) points.Add(cp);
            }
            pos = points.ConvertAll(p => p.Position).ToArray();
            builtClosed = m_Closed;
            int n = points.Count, segCount = n < 2 ? 0 : (m_Closed ? n : n - 1);
            segments.Clear();
            segments.AddRange(points.GetRange(0, segCount));
            int m = segCount * Samples;
            samplePos = new Vector3[m + 1];
            sampleDist = new float[m + 1];
            samplePos[0] = n == 0 ? transform.position : pos[0];
            for (int k = 1; k <= m; k++)
            {
                int i = Mathf.Min((k - 1) / Samples, segCount - 1);
                samplePos[k] = Eval(i, k / (float)Samples - i, false);
                sampleDist[k] = sampleDist[k - 1] + Vector3.Distance(samplePos[k - 1], samplePos[k]);
            }
            initialized = true;
        }

        int Seg(float tf, out float localF)
        {
            float x = Mathf.Clamp01(tf) * segments.Count;
            int i = Mathf.Min((int)x, segments.Count - 1);
            localF = x - i;
            return i;
        }

        // control point i; open ends get mirrored phantom points
        Vector3 P(int i)
        {
            int n = pos.Length;
            if (builtClosed) return pos[(i % n + n) % n];
            if (i < 0) return 2 * pos[0] - pos[1];
            if (i >= n) return 2 * pos[n - 1] - pos[n - 2];
            return pos[i];
        }

        // segment i from P(i) to P(i+1) at f: the point, or its derivative
        Vector3 Eval(int i, float f, bool derivative)
        {
            Vector3 p0 = P(i - 1), p1 = P(i), p2 = P(i + 1), p3 = P(i + 2);
            Vector3 b = p2 - p0, c = 2 * p0 - 5 * p1 + 4 * p2 - p3, d = -p0 + 3 * p1 - 3 * p2 + p3;
            return derivative ? 0.5f * (b + 2 * f * c + 3 * f * f * d) : 0.5f * (2 * p1 + f * b + f * f * c + f * f * f * d);
        }
    }
}
