/*
 * Places centerTransform at the centre of the axis-aligned bounding box around the world positions
 * of the listed transforms and keeps that centre in the position field. When autoTrack is on, this
 * runs at Start and every frame; otherwise only when TrackCenterPosition is called. The box is
 * grown one axis at a time by ClampPosition, with Mathf.Min for the lower corner and Mathf.Max for
 * the upper one.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 变换中心位置追踪，为多个物体的码头
/// </summary>
public class TransformCenterPositionTrack : MonoBehaviour
{

    #region Property

    public Transform centerTransform;
    public Vector3 position;
    public List<Transform> itemList = new List<Transform>();

    /// <summary>
    /// Matches the float overloads of Mathf.Min and Mathf.Max so either can be passed to
    /// ClampPosition.
    /// </summary>
    private delegate float compareFunction(float a, float b);

    public bool autoTrack = true;

    #endregion

    public void Reset()
    {
        centerTransform = this.transform;
    }

    #region MonoBehavior Method

    // Use this for initialization
    void Start()
    {
        if (autoTrack)
        {
            TrackCenterPosition();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (autoTrack)
        {
            TrackCenterPosition();
        }
    }
    #endregion

    #region Method

    /// <summary>
    /// 跟踪
    /// </summary>
    [ContextMenu("TrackCenterPosition")]
    public void TrackCenterPosition()
    {
        // With an empty list, the centre transform and the position field keep their last values.
        if (itemList.Count > 0)
        {
            // Extreme seeds ensure the first item replaces both corners.
            Vector3 min = Vector3.one * float.MaxValue;
            Vector3 max = -Vector3.one * float.MaxValue;
            for (int i = 0; i < itemList.Count; i++)
            {
                min = ClampPosition(min, itemList[i].transform.position, Mathf.Min);
                max = ClampPosition(max, itemList[i].transform.position, Mathf.Max);
            }
            // The midpoint of the box, not the mean of the points, e.g. x positions 0, 1 and 10
            // give 5 rather than about 3.67.
            position = (min + max) / 2;
            centerTransform.position = position;
        }
    }

    private Vector3 ClampPosition(Vector3 current, Vector3 position, compareFunction compare)
    {
        current.x = compare(current.x, position.x);
        current.y = compare(current.y, position.y);
        current.z = compare(current.z, position.z);
        return current;
    }
    #endregion
}
