/*
 * Merges Curvy splines whose end points lie close together into longer splines.
 * ConnectCurvySplines walks sourceSplineList and asks SearchConnectableSpline for the first other
 * spline whose chosen end lies within connectMaxOffset of the current spline's end.
 * AddConnectSpline then copies one spline's control points onto the other, and the absorbed
 * spline's GameObject is passed to DestroyObject. The same list index is searched again for a
 * further neighbour, and the list is compacted once the pass ends.
 */
using System.Collections.Generic;
using UnityEngine;
using FluffyUnderware.Curvy;
using ExtensityMethodLibrary;

public class CurvySplineConnector : MonoBehaviour
{
    public CurvySplineConnectorType targetConnectType;
    /// <summary>
    /// Largest end-to-end distance that still counts as touching. The test is strict, so a gap of
    /// exactly this value is not joined.
    /// </summary>
    public float connectMaxOffset = 0.5f;
    /// <summary>
    /// When set, only the horizontal X/Z distance between ends is measured, so ends at different
    /// heights can still be joined.
    /// </summary>
    public bool ignoreHeighOffset = true;
    /// <summary>
    /// Passed to AddConnectSpline as ignoreFirstPoint. It drops the absorbed spline's junction
    /// point, so the two touching ends do not leave two control points at nearly the same place.
    /// </summary>
    public bool combineTheTwoConnectPointToOnePoint = true;

    public List<CurvySpline> sourceSplineList = new List<CurvySpline>();
    public List<CurvySpline> resultSplineList = new List<CurvySpline>();

    /// <summary>
    /// Collects every CurvySpline on this object and its children. AddRange appends, so entries
    /// already in the list stay and may appear twice.
    /// </summary>
    public void Reset()
    {
        sourceSplineList.AddRange(gameObject.GetComponentsInChildren<CurvySpline>());
    }

    [ContextMenu("ConnectCurvySplines")]
    public void ConnectCurvySplines()
    {
        for (int i = 0; i < sourceSplineList.Count; i++)
        {
            if (sourceSplineList[i] == null) continue;
            // targetConnectType decides which ends are compared. A null result means no neighbour
            // was found and the index simply advances.
            CurvySpline targetSplien = SearchConnectableSpline(sourceSplineList[i], sourceSplineList, targetConnectType);

            CurvySpline currentSpline = sourceSplineList[i];

            if (targetSplien != null)
            {
                // The spline with more control points absorbs the other, so fewer points are
                // copied; e.g. current with 5 points and target with 3 copies the target's points
                // onto current. For LastConnectFirst the current spline always absorbs, because
                // the join runs from its last point to the target's first point and swapping roles
                // would reverse that order.
                if (currentSpline.ControlPoints.Count >= targetSplien.ControlPoints.Count || targetConnectType == CurvySplineConnectorType.LastConnectFirst)
                {
                    AddConnectSpline(ref currentSpline, ref targetSplien, combineTheTwoConnectPointToOnePoint, targetConnectType);
                    targetSplien.gameObject.DestroyObject();
                }
                else
                {
                    AddConnectSpline(ref targetSplien, ref currentSpline, combineTheTwoConnectPointToOnePoint, targetConnectType);
                    currentSpline.gameObject.DestroyObject();
                }
                // Revisits the same index after a merge so the spline there is checked for another
                // neighbour. An entry that compares equal to null is skipped at the top of the
                // loop.
                i--;
            }
        }
        // Compacts the list through ClearNullItem once every merge is done.
        ExtensityMethod.ClearNullItem(ref sourceSplineList);
    }

    /// <summary>
    /// Appends additionConnectSpline's control points to target in the order set by connectType;
    /// the addition spline is only read. Example: with points A0 to A3 and ignoreFirstPoint set,
    /// LastConnectFirst appends A1, A2, A3 and LastConnectLast appends A2, A1, A0.
    /// </summary>
    public void AddConnectSpline(ref CurvySpline target, ref CurvySpline additionConnectSpline, bool ignoreFirstPoint, CurvySplineConnectorType connectType = CurvySplineConnectorType.LastConnectFirst)
    {
        if (additionConnectSpline == null) return;
        List<Vector3> addVectors = new List<Vector3>();

        if (connectType == CurvySplineConnectorType.LastConnectFirst)
        {
            for (int k = 0; k < additionConnectSpline.ControlPointCount; k++)
            {
                if (ignoreFirstPoint && k == 0) continue;
                // Positions are converted into target's local space and collected for a single
                // batch Add call.
                addVectors.Add(target.transform.InverseTransformPoint(additionConnectSpline.ControlPoints[k].Position));
            }
            target.Add(addVectors.ToArray());
        }
        if (connectType == CurvySplineConnectorType.FirstConnectFirst)
        {
            for (int k = 0; k < additionConnectSpline.ControlPointCount; k++)
            {
                if (ignoreFirstPoint && k == 0) continue;
                addVectors.Add(additionConnectSpline.ControlPoints[k].Position);
                // Here each point becomes a new segment created by target.Add and is given the
                // addition point's Position with no local-space conversion. The Refresh afterwards
                // rebuilds the spline once for all added points.
                CurvySplineSegment newConrolPoint = target.Add(true, null);
                newConrolPoint.Position = additionConnectSpline.ControlPoints[k].Position;
            }
            target.Refresh();
        }

        if (targetConnectType == CurvySplineConnectorType.LastConnectLast)
        {
            // Walks the addition spline backwards so that its last point, which touches target's
            // last point, comes first. With ignoreFirstPoint set, that shared last point is
            // skipped instead of index 0.
            for (int k = additionConnectSpline.ControlPointCount - 1; k >= 0; k--)
            {
                if (ignoreFirstPoint && k == additionConnectSpline.ControlPointCount - 1) continue;
                addVectors.Add(target.transform.InverseTransformPoint(additionConnectSpline.ControlPoints[k].Position));
            }
            target.Add(addVectors.ToArray());
        }
    }
    
    /// <summary>
    /// Returns the first spline in searchList, other than target and null entries, whose selected
    /// end is closer than connectMaxOffset to target's selected end. connectType selects the
    /// pairing: last to first, last to last, or first to first. Returns null if no spline
    /// qualifies.
    /// </summary>
    public CurvySpline SearchConnectableSpline(CurvySpline target, List<CurvySpline> searchList, CurvySplineConnectorType connectType = CurvySplineConnectorType.LastConnectFirst)
    {
        CurvySpline resultSpline = null;

        // Target, and each candidate below, is refreshed before its FirstVisibleControlPoint or
        // LastVisibleControlPoint is read, so those end points match the current control points.
        target.RefreshImmediately(true, true, false);

        Vector3 offset = Vector3.zero;

        Transform endPoint = target.LastVisibleControlPoint.transform;

        if (connectType == CurvySplineConnectorType.LastConnectFirst)
        {
            for (int j = 0; j < searchList.Count; j++)
            {
                if (searchList[j] == null || searchList[j] == target) continue;

                searchList[j].RefreshImmediately(true, true, false);
                offset = endPoint.position - searchList[j].FirstVisibleControlPoint.transform.position;
                // Example: ends at (0,0,0) and (0.3,2,0.3) give (0.3,0,0.3) with height ignored.
                // Its magnitude is about 0.42, under the default 0.5, so they join. Counting
                // height, the magnitude is about 2.04 and they do not join.
                if (ignoreHeighOffset) offset.y = 0;

                if (offset.magnitude < connectMaxOffset)
                {
                    resultSpline = (searchList[j]);
                    Debug.Log("Connect : " + target.name + " --> " + searchList[j].name);
                    // The first match in list order wins, even if a later spline is closer.
                    break;
                }
            }
        }

        if (connectType == CurvySplineConnectorType.LastConnectLast)
        {
            endPoint = target.LastVisibleControlPoint.transform;
            for (int j = 0; j < searchList.Count; j++)
            {
                if (searchList[j] == null || searchList[j] == target) continue;

                searchList[j].RefreshImmediately(true, true, false);
                offset = endPoint.position - searchList[j].LastVisibleControlPoint.transform.position;
                if (ignoreHeighOffset) offset.y = 0;

                if (offset.magnitude < connectMaxOffset)
                {
                    resultSpline = (searchList[j]);
                    Debug.Log("Connect : " + target.name + " --> " + searchList[j].name);
                    break;
                }
            }
        }

        if (connectType == CurvySplineConnectorType.FirstConnectFirst)
        {
            endPoint = target.FirstVisibleControlPoint.transform;
            for (int j = 0; j < searchList.Count; j++)
            {
                if (searchList[j] == null || searchList[j] == target) continue;

                searchList[j].RefreshImmediately(true, true, false);
                offset = endPoint.position - searchList[j].FirstVisibleControlPoint.transform.position;
                if (ignoreHeighOffset) offset.y = 0;

                if (offset.magnitude < connectMaxOffset)
                {
                    resultSpline = (searchList[j]);
                    Debug.Log("Connect : " + target.name + " --> " + searchList[j].name);
                    break;
                }
            }
        }

        return resultSpline;
    }
}
