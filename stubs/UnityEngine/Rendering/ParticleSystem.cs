// Stand-in for Unity's ParticleSystem: playing state only (no particles). A system that does not loop
// stops by itself after duration seconds of game time (scaled by playbackSpeed).
using System;

namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        public bool playOnAwake { get; set; } = true;
        public bool loop { get; set; } = true;
        public float duration { get; set; } = 5f;
        public float playbackSpeed { get; set; } = 1f;
        [NonSerialized] bool playing;
        [NonSerialized] float startedAt;

        void Awake() { if (playOnAwake) Begin(); }
        void Begin() { playing = true; startedAt = Time.time; }

        public bool isPlaying => playing && gameObject.activeInHierarchy && (loop || (Time.time - startedAt) * playbackSpeed < duration);

        // Like Unity, Play and Stop act on the child systems too unless told otherwise.
        public void Play(bool withChildren = true) { foreach (ParticleSystem p in Systems(withChildren)) p.Begin(); }
        public void Stop(bool withChildren = true) { foreach (ParticleSystem p in Systems(withChildren)) p.playing = false; }
        ParticleSystem[] Systems(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
    }
}
