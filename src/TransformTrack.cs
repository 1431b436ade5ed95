/*
 * Each Update copies position and rotation from target transforms onto current transforms, chosen
 * axis by axis. A positive flag component copies the target's value on that axis scaled by the
 * flag, while zero or negative keeps the current value. Position and rotation are handled
 * separately, each in local or world space by its own switch, and rotation is compared as Euler
 * angles. The public value fields act as scratch space, refreshed on every call.
 */
using UnityEngine;
/// <summary>
/// 变换跟踪
/// </summary>
public class TransformTrack : MonoBehaviour
{

    #region Property

    public Transform targetTrackPositionTransform;
    public Transform currentPositionTransform;
    public Vector3 targetPositionValue;
    public bool trackPositionUseLocalSpace;

    public Transform targetTrackRotationTransform;
    public Transform currentRotationTransform;
    public Vector3 targetRotaitionValue;
    public bool trackRotationUseLocalSpace;

    /// <summary>
    /// Per-axis follow factors, e.g. (1,0,1) follows x and z only, and 2 on an axis doubles the
    /// target's value.
    /// </summary>
    public Vector3 trackPositionFlag = Vector3.one;
    public Vector3 trackRotationFlag = Vector3.one;

    public Vector3 tempValue;
    #endregion



    public void Reset()
    {
        currentPositionTransform = this.transform;
        currentRotationTransform = this.transform;
    }

    #region MonoBehavior Method

    public void Update()
    {
        TrackInfo();
    }
    #endregion
    #region Method

    [ContextMenu("TrackInfo")]

    public void TrackInfo()
    {

        // Each half runs only when both of its transforms are assigned, so position or rotation
        // can be tracked alone.
        if (currentPositionTransform != null && targetTrackPositionTransform != null)
        {
            if (trackPositionUseLocalSpace)
            {
                targetPositionValue = targetTrackPositionTransform.localPosition;
                // tempValue is scratch shared by the position and rotation halves.
                tempValue = currentPositionTransform.localPosition;
                targetPositionValue = GetTargetValue(targetPositionValue, tempValue, trackPositionFlag);
                currentPositionTransform.localPosition = targetPositionValue;
            }
            else
            {
                targetPositionValue = targetTrackPositionTransform.position;
                tempValue = currentPositionTransform.position;
                targetPositionValue = GetTargetValue(targetPositionValue, tempValue, trackPositionFlag);
                currentPositionTransform.position = targetPositionValue;
            }
        }

        if (currentRotationTransform != null && targetTrackRotationTransform != null)
        {
            if (trackRotationUseLocalSpace)
            {
                // Mixing happens on eulerAngles, so a flag of (0,1,0) follows the target's y angle
                // and keeps the current x and z angles.
                targetRotaitionValue = targetTrackRotationTransform.localRotation.eulerAngles;
                tempValue = currentRotationTransform.localRotation.eulerAngles;
                targetRotaitionValue = GetTargetValue(targetRotaitionValue, tempValue, trackRotationFlag);
                currentRotationTransform.localRotation = Quaternion.Euler(targetRotaitionValue);
            }
            else
            {
                targetRotaitionValue = targetTrackRotationTransform.rotation.eulerAngles;
                tempValue = currentRotationTransform.rotation.eulerAngles;
                targetRotaitionValue = GetTargetValue(targetRotaitionValue, tempValue, trackRotationFlag);
                currentRotationTransform.rotation = Quaternion.Euler(targetRotaitionValue);
            }
        }

    }

    static Vector3 GetTargetValue(Vector3 target, Vector3 source, Vector3 flag)
    {
        // Example: target (4,5,6), source (1,2,3) and flag (1,0,0.5) give (4,2,3).
        target.x = flag.x > 0 ? target.x * flag.x : source.x;
        target.y = flag.y > 0 ? target.y * flag.y : source.y;
        target.z = flag.z > 0 ? target.z * flag.z : source.z;
        return target;

    }
    #endregion
}
