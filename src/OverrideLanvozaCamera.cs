using System.Collections.Generic;
using UnityEngine;

/// <summary>A vehicle's own camera presets: they replace the follow camera's presets of the same names.</summary>
public class OverrideLanvozaCamera : MonoBehaviour
{
    public List<SmoothFollowData> cameraDatas = new List<SmoothFollowData>();

    public void OverrideTargetData(SmoothFollow followCamera)
    {
        foreach (SmoothFollowData data in cameraDatas)
        {
            followCamera.OverrideCamera(data);
        }
    }
}
