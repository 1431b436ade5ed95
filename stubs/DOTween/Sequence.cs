// Stand-in for DOTween's Sequence: tweens, intervals and callbacks on one timeline, played forward.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        readonly List<(double at, Tween tween)> items = new List<(double, Tween)>();

        internal Sequence()
        {
            ease = Ease.Linear;
            DOTween.Add(this);
            // Each nested tween is moved to the sequence's time, minus where it sits on the timeline.
            apply = k =>
            {
                double time = k * duration;
                foreach (var (at, tween) in items.ToArray())
                    if (time >= at && tween.active) tween.Seek(k >= 1f ? tween.Total : time - at);
            };
        }

        Sequence Insert(double at, Tween tween)
        {
            DOTween.tweens.Remove(tween);   // the sequence drives it now
            if (tween.loops < 0) tween.loops = 1;
            items.Add((at, tween));
            duration = Math.Max(duration, (float)(at + tween.Total));
            return this;
        }

        public Sequence Append(Tween tween) => Insert(duration, tween);
        public Sequence AppendInterval(float interval) { duration += interval; return this; }
        public Sequence AppendCallback(TweenCallback callback) => Insert(duration, new Tweener(null, 0f) { onStepComplete = callback });

        internal override void Killed()
        {
            foreach (var (_, tween) in items) tween.Kill();
        }
    }
}
