// Stand-in for Unity's legacy Animation, AnimationClip and WrapMode: which clip plays and since when (game time).
// A clip that does not loop stops playing after its length.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public sealed class AnimationClip : Object
    {
        public AnimationClip() { }
        public float length { get; private set; }
        public WrapMode wrapMode { get; set; }

        // The clip lasts as long as its longest curve.
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
        {
            Keyframe[] keys = curve?.keys ?? Array.Empty<Keyframe>();
            if (keys.Length > 0) length = Math.Max(length, keys[keys.Length - 1].time);
        }
    }

    public sealed class Animation : Behaviour
    {
        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        List<AnimationClip> clips = new List<AnimationClip>();
        [NonSerialized] AnimationClip current;
        [NonSerialized] float startedAt;

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null) return;
            if (clip.name != newName) { clip = Instantiate(clip); clip.name = newName; }
            clips.RemoveAll(c => c == null || c.name == newName);
            clips.Add(clip);
        }
        public AnimationClip GetClip(string name) => clips.FirstOrDefault(c => c != null && c.name == name) ?? (clip != null && clip.name == name ? clip : null);

        bool Loops(AnimationClip c)
        {
            WrapMode w = c.wrapMode != WrapMode.Default ? c.wrapMode : wrapMode;
            return w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever;
        }
        /// <summary>
        /// This tracks one clip at a time, while Unity's legacy Animation can play several states
        /// at once (blended or layered) and reports true if any of them plays.
        /// </summary>
        public bool isPlaying => current != null && isActiveAndEnabled && (Loops(current) || Time.time - startedAt < current.length);
        public bool IsPlaying(string name) => isPlaying && current.name == name;

        void OnEnable() { if (playAutomatically && clip != null) Play(); }
        void OnDisable() => Stop();

        public bool Play() => clip != null && Play(clip.name);
        public bool Play(string animation)
        {
            AnimationClip c = GetClip(animation);
            if (c == null)
            {
                Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            current = c;
            // Calling Play again on the clip that is already playing restarts its timer here,
            // while Unity leaves a playing animation running without rewinding it.
            startedAt = Time.time;
            return true;
        }
        // No blending: the new clip starts at once; a clip already playing keeps going.
        public void CrossFade(string animation, float fadeLength = 0.3f)
        {
            if (!IsPlaying(animation)) Play(animation);
        }
        public void Stop() => current = null;
    }
}
