// Stand-in for DOTween's chain settings and shortcut extensions (DOMove, DOScale, DOFade...): the ones the game calls.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease == Ease.Unset ? Ease.OutQuad : ease; return t; }
        /// <summary>loops -1 repeats forever.</summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            t.loops = loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }
        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween { t.isRelative = isRelative; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        /// <summary>true runs the tween on unscaled time (Time.timeScale ignored).</summary>
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.isIndependentUpdate = isIndependentUpdate; return t; }
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion = true) where T : Tween { t.autoKill = autoKillOnCompletion; return t; }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { t.onKill = action; return t; }
    }

    public static class ShortcutExtensions
    {
        /// <summary>Kills the tweens whose target is this component; returns how many.</summary>
        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);

        // --- Transform ---
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
            => Tweener.Vector(target, () => target.position, v => target.position = v, endValue, duration);
        /// <summary>
        /// DOMove, DOMoveY and DOLocalMove take no snapping argument here, while DOTween's versions
        /// accept one that rounds the values to whole numbers.
        /// </summary>
        public static Tweener DOMoveY(this Transform target, float endValue, float duration)
            => Tweener.Float(target, () => target.position.y, y => { Vector3 p = target.position; p.y = y; target.position = p; }, endValue, duration);
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
            => Tweener.Vector(target, () => target.localPosition, v => target.localPosition = v, endValue, duration);
        /// <summary>
        /// No RotateMode argument is taken, unlike DOTween's DORotate; the rotation is always
        /// slerped from the start quaternion to the end one.
        /// </summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
            => Tweener.Rotation(target, () => target.rotation, q => target.rotation = q, Quaternion.Euler(endValue), duration);
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
            => Tweener.Vector(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        public static Tweener DOScale(this Transform target, float endValue, float duration)
            => target.DOScale(Vector3.one * endValue, duration);

        /// <summary>Moves the local position by byValue, adding only its own change each frame so other tweens blend in.</summary>
        public static Tweener DOBlendableLocalMoveBy(this Transform target, Vector3 byValue, float duration)
        {
            var t = new Tweener(target, duration);
            Vector3 done = Vector3.zero;
            t.startup = () => done = Vector3.zero;
            t.apply = k => { Vector3 now = byValue * k; target.localPosition += now - done; done = now; };
            t.increment = () => done -= byValue;
            return t;
        }

        /// <summary>Shakes the local position around where it starts, fading out, and ends back there.</summary>
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 3f, int vibrato = 10,
            float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            var t = new Tweener(target, duration) { ease = Ease.Linear };
            Vector3 origin = Vector3.zero;
            Vector3[] points = null;
            t.startup = () =>
            {
                origin = target.localPosition;
                int n = Mathf.Max(2, Mathf.RoundToInt(vibrato * duration));
                points = new Vector3[n + 1];
                Vector3 dir = Random.onUnitSphere;
                for (int i = 1; i < n; i++)
                {
                    dir = Quaternion.AngleAxis(Random.Range(-randomness, randomness), Random.onUnitSphere) * -dir;
                    points[i] = dir * strength * (fadeOut ? 1f - (float)i / n : 1f);
                }
            };
            t.apply = k =>
            {
                float f = Mathf.Clamp01(k) * (points.Length - 1);
                int i = Mathf.Min((int)f, points.Length - 2);
                Vector3 p = origin + Vector3.LerpUnclamped(points[i], points[i + 1], f - i);
                if (snapping) p = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), Mathf.Round(p.z));
                target.localPosition = p;
            };
            return t;
        }

        // --- UI ---
        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration)
            => Tweener.Float(target, () => target.anchoredPosition.y, y => target.anchoredPosition = new Vector2(target.anchoredPosition.x, y), endValue, duration);
        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
            => Tweener.Colour(target, () => target.color, c => target.color = c, endValue, duration);
        public static Tweener DOFade(this Graphic target, float endValue, float duration)
            => Tweener.Float(target, () => target.color.a, a => { Color c = target.color; c.a = a; target.color = c; }, endValue, duration);
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
            => Tweener.Float(target, () => target.alpha, a => target.alpha = a, endValue, duration);

        // --- Material ---
        public static Tweener DOColor(this Material target, Color endValue, float duration)
            => Tweener.Colour(target, () => target.color, c => target.color = c, endValue, duration);
    }
}
