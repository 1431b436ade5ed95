/*
 * Builds two path lists from this object's child transforms, run from the editor context menu.
 */
using UnityEngine;
using System.Collections.Generic;

public class WalkPoints : MonoBehaviour {

    public List<Transform> walkInPathPoints;
    public List<Transform> walkOutPathPoints;

    // Use this for initialization
    void Start () {
	
	}

    

    [ContextMenu("GetdriveInPathPoints")]
    public void GetdriveInPathPoints()
    {
        walkInPathPoints.Clear();
        walkOutPathPoints.Clear();
        // GetComponentsInChildren includes this transform itself first, so it is the first out
        // point and the last in point. The in list is the out list reversed.
        Transform[] points = this.GetComponentsInChildren<Transform>();
        for (int i = 0; i < points.Length; i++)
        {
            walkOutPathPoints.Add(points[i]);
        }
        for(int i=points.Length-1; i >= 0; i--)
        {
            walkInPathPoints.Add(points[i]);
        }
    }
}
