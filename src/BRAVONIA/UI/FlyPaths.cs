/*
 * Tags a set of child BezierSplines with a FlyPathType; Start gathers them into paths, replacing
 * any list set in the inspector.
 */
using UnityEngine.UI;

namespace BRAVONIA.UI
{
    using UnityEngine;

    public class FlyPaths : MonoBehaviour
    {
        public FlyPathType type;
        public BezierSpline[] paths;

        public void Start()
        {
            paths = transform.GetComponentsInChildren<BezierSpline>();
        }

    }
}
