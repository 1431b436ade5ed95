/*
 * Spawns copies of a UI object and flies each copy along a randomly chosen spline from a FlyPaths
 * of the requested type. GetSigleton creates the manager on a new GameObject the first time it is
 * called and caches every FlyPaths in the scene. PlayAnim scans again when no matching path is
 * found. For each copy, the spline's first control point is moved to the copy's position, and a
 * CoinFly drives the motion. On arrival, the caller's callback runs once per batch, an optional
 * particle and sound play, and the copy is destroyed.
 */
namespace BRAVONIA.UI
{
    using UnityEngine;
    using UnityEngine.UI;
    using System;

    public class FlyingMoneyManage : MonoBehaviour
    {
        public static FlyPaths[] brzierPaths;
        static FlyingMoneyManage singleton;

        private static void Init()
        {
            brzierPaths = FindObjectsOfType<FlyPaths>();
        }

        BezierSpline GetOnePath(FlyPathType _type = FlyPathType.Coin)
        {
            for (int i = 0; i < brzierPaths.Length; i++)
            {
                // Only the first FlyPaths with a matching type is used; integer Random.Range
                // excludes its upper bound, so any index of its paths can be picked.
                if (brzierPaths[i].type == _type)
                    return brzierPaths[i].paths[UnityEngine.Random.Range(0, brzierPaths[i].paths.Length)];
            }
            return null;
        }

        GameObject CopyObj(GameObject _Obj)
        {
            // The copy takes the source's world position, rotation, parent and local scale, so it
            // appears exactly over the original.
            GameObject _copy = GameObject.Instantiate(_Obj, _Obj.transform.position, _Obj.transform.rotation);
            _copy.gameObject.SetActive(true);
            _copy.transform.SetParent(_Obj.transform.parent);
            _copy.transform.localScale = _Obj.transform.localScale;
            return _copy;
        }

        /// <summary>
        /// 移动动画
        /// </summary>
        public void PlayAnim(GameObject _flyObj, FlyPathType _type = FlyPathType.Coin, float _duration = .5f, float multiNumber = 1, Action _callBack = null, bool _lookForward = false, bool _playReachParticel = false, UiAnimation _particle = null)
        {
            // Captured by every copy's closure, so the caller's callback fires on the first
            // arrival only.
            bool _doOnce = true;
            // multiNumber is a float, so a fraction rounds up: 2.5 spawns three copies.
            for (int i = 0; i < multiNumber; i++)
            {
                CoinFly flyObj = CopyObj(_flyObj).AddComponent<CoinFly>();
                BezierSpline flyPath = GetOnePath(_type);
                if (flyPath == null)
                {
                    Init();
                    flyPath = GetOnePath(_type);
                }
                // Control point 0 is set in the spline's local space so the path begins where this
                // copy sits; copies that draw the same spline rewrite the same point.
                flyPath.SetControlPoint(0, flyPath.transform.InverseTransformPoint(flyObj.transform.position));
                // Moves the copy under the same parent as the spline.
                flyObj.transform.SetParent(flyPath.transform.parent);
                // Each later copy flies faster: with 0.5 s the durations are 0.5, 0.375, 0.25 and
                // 0.125, and every copy from the fourth on takes 0.125.
                flyObj.StartFly(flyPath, _duration * Mathf.Max(1 - i * .25f, .25f), () =>
                {
                    if (_doOnce) { _doOnce = false; if (_callBack != null) { _callBack(); } }
                    if (_playReachParticel && _particle != null)
                    {
                        // The particle is placed at the copy's final position under the path's
                        // parent, before the copy is destroyed.
                        UIParticlesManage.single.PlayParticle(flyObj.transform.position, _particle, flyPath.transform.parent);
                        MasterAudio.PlaySound("GetReward");
                    }
                    GameObject.Destroy(flyObj.gameObject);
                }, _lookForward);
            }

        }

        public static FlyingMoneyManage GetSigleton()
        {
            if (singleton == null)
            {
                GameObject _managerObject = new GameObject() { name = "FlyingMoneyManage" };
                singleton = _managerObject.AddComponent<FlyingMoneyManage>();
                Init();
                return singleton;
            }
            return singleton;
        }
    }
}
