/*
 * Moves its GameObject along a BezierSpline in unscaled time, so the flight continues while
 * Time.timeScale is zero. StartFly sets the path, duration and callback and raises doFyl. After
 * that, each Update advances progress by elapsed time over duration and places the transform at
 * the spline point, optionally facing along the spline direction. When progress passes 1, FlyOver
 * clears doFyl and runs the callback, and mode decides where this last frame places the object.
 */
using UnityEngine.UI;
using System;

namespace BRAVONIA.UI
{
    using UnityEngine;

    public class CoinFly : MonoBehaviour
    {
        public BezierSpline spline;
        public float duration;
        public bool lookForward;
        public SplineWalkerMode mode;
        /// <summary>
        /// StartFly resets neither progress nor goingForward, so a second flight continues from the
        /// values left by the first.
        /// </summary>
        private float progress;
        private bool goingForward = true;
        public bool doFyl = false;
        public Action flyOverCallback;
        public void StartFly(BezierSpline _targetPath, float _duration = .5f, Action _callBack = null, bool _lookForward = false)
        {
            spline = _targetPath;
            duration = _duration;
            // A null callback keeps whatever callback was set before.
            if (_callBack != null)
            {
                flyOverCallback = _callBack;
            }
            doFyl = true;
            lookForward = _lookForward;
        }

        private void FlyOver()
        {
            doFyl = false;
            if (flyOverCallback != null)
                flyOverCallback();
            PlayReachAnim();
        }

        public void PlayReachAnim()
        {

        }

        private void Update()
        {
            if (!doFyl)
                return;
            if (goingForward)
            {
                // With a duration of 0.5 and a 16 ms frame, progress grows by 0.032 per frame.
                progress += Time.unscaledDeltaTime / duration;
                if (progress > 1f)
                {
                    // FlyOver clears doFyl, so later frames return early and the mode branch below
                    // only decides this frame's position.
                    FlyOver();
                    if (mode == SplineWalkerMode.Once)
                    {
                        progress = 1f;
                    }
                    else if (mode == SplineWalkerMode.Loop)
                    {
                        progress -= 1f;
                    }
                    else
                    {
                        // Reflects the overshoot back along the path, so 1.03 becomes 0.97.
                        progress = 2f - progress;
                        goingForward = false;
                    }
                }
            }
            else
            {
                progress -= Time.unscaledDeltaTime / duration;
                if (progress < 0f)
                {
                    // Mirrors an undershoot, so -0.02 becomes 0.02.
                    progress = -progress;
                    goingForward = true;
                }
            }

            Vector3 position = spline.GetPoint(progress);
            transform.position = position;
            if (lookForward)
            {
                transform.LookAt(position + spline.GetDirection(progress));
            }
        }
    }
}
