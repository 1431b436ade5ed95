// Stand-in for Unity's AudioSource: play state and position kept on unscaled time (audio ignores timeScale);
// no sound is output. playOnAwake starts the clip whenever the source is enabled, as in Unity.
using System;

namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool mute { get; set; }

        [NonSerialized] bool playing, paused;
        [NonSerialized] float offset, mark, oneShotEnd;   // clip time at mark (unscaled time of the last start)

        static float Now => Time.unscaledTime;
        float Played => offset + Math.Max(0f, Now - mark) * Math.Abs(pitch);

        public float time
        {
            get => !playing ? offset : loop && clip != null && clip.length > 0f ? Played % clip.length : Math.Min(Played, clip != null ? clip.length : 0f);
            set { offset = value; mark = Now; }
        }
        public bool isPlaying => isActiveAndEnabled && ((playing && clip != null && (loop || Played < clip.length)) || Now < oneShotEnd);

        void OnEnable() { if (playOnAwake) Play(); }
        void OnDisable() => Stop();

        public void Play() => PlayDelayed(0f);
        public void PlayDelayed(float delay)
        {
            if (clip == null) return;
            playing = true; paused = false; offset = 0f; mark = Now + delay;
        }
        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            if (clip != null && pitch != 0f) oneShotEnd = Math.Max(oneShotEnd, Now + clip.length / Math.Abs(pitch));
        }
        public void Stop() { playing = paused = false; offset = 0f; oneShotEnd = 0f; }
        public void Pause() { if (!playing) return; offset = time; playing = false; paused = true; }
        public void UnPause() { if (!paused) return; playing = true; paused = false; mark = Now; }

        // A temporary "One shot audio" object plays the clip and is destroyed when it ends.
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f)
        {
            if (clip == null) return;
            var go = new GameObject("One shot audio");
            go.transform.position = position;
            AudioSource source = go.AddComponent<AudioSource>();
            source.clip = clip;
            source.volume = volume;
            source.Play();
            Destroy(go, clip.length * Math.Max(Time.timeScale, 0.01f));
        }
    }
}
