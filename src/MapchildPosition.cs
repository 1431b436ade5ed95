/*
 * Copies local positions and rotations from each transform under poseRoot onto the transform at
 * the same index under targetRoot. It is run from the context menu.
 */
using UnityEngine;
using RootMotion.FinalIK;
public class MapchildPosition : MonoBehaviour {
    public Transform targetRoot;
    public Transform poseRoot;
    Transform[] targetChildren;
    Transform[] poseChildren;

    [ContextMenu("Map")]
    public void Map()
    {
        targetChildren = targetRoot.GetComponentsInChildren<Transform>();
        poseChildren = poseRoot.GetComponentsInChildren<Transform>();
        // Transforms are paired by hierarchy order, so both trees need the same layout. If
        // poseRoot has fewer transforms, the indexing throws. This object's own transform keeps
        // its pose.
        for (int i = 0; i < targetChildren.Length; i++)
        {
            if (targetChildren[i] != transform)
            {
                targetChildren[i].localRotation = poseChildren[i].localRotation;
                targetChildren[i].localPosition = poseChildren[i].localPosition;
            }
            Debug.Log("--" + targetChildren[i].name);
        }
    }
}
