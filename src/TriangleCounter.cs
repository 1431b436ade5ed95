/*
 * Counts the triangles in the meshes of this object's MeshFilter and SkinnedMeshRenderer
 * components, or of all of them under it when includeChildrend is set, and writes the total into
 * the object's name after a colon. The two public lists are cleared and refilled on each run, so
 * the inspector shows what was counted. Counts come from sharedMesh, and components without a mesh
 * add nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// 三角形计数
/// </summary>
public class TriangleCounter : MonoBehaviour
{

    #region Property

    public bool includeChildrend;
    public bool includeInactive;
    public List<MeshFilter> filterList = new List<MeshFilter>();
    public List<SkinnedMeshRenderer> skinMesh = new List<SkinnedMeshRenderer>();


    #endregion




    #region Method

    [ContextMenu("CountTriangle")]
    public void CountTriangle()
    {
        filterList.Clear();
        skinMesh.Clear();

        if (includeChildrend)
        {
            // GetComponentsInChildren also returns the object's own component; includeInactive
            // decides whether disabled children are searched.
            filterList.AddRange(gameObject.GetComponentsInChildren<MeshFilter>(includeInactive));
        }
        else
        {
            MeshFilter curentMesh = gameObject.GetComponent<MeshFilter>();

            if (curentMesh != null)
            {
                filterList.Add(curentMesh);
            }
        }

        int triangleCount = 0;

        for (int i = 0; i < filterList.Count; i++)
        {
            if (filterList[i].sharedMesh != null)
            {
                // The triangle index array holds three indices per triangle across all submeshes,
                // e.g. 36 indices give 12 triangles.
                triangleCount += filterList[i].sharedMesh.triangles.Length / 3;
            }
        }

        if (includeChildrend)
        {
            skinMesh.AddRange(gameObject.GetComponentsInChildren<SkinnedMeshRenderer>(includeInactive));

        }
        else
        {
            SkinnedMeshRenderer curentMesh = gameObject.GetComponent<SkinnedMeshRenderer>();

            if (curentMesh != null)
            {
                skinMesh.Add(curentMesh);
            }
        }

        for (int i = 0; i < skinMesh.Count; i++)
        {
            if (skinMesh[i].sharedMesh != null)
            {
                triangleCount += skinMesh[i].sharedMesh.triangles.Length / 3;
            }
        }

        RenameWithCountNumber(triangleCount);
    }

    public void RenameWithCountNumber(int count)
    {
        // Everything from the first colon onward is cut so a recount replaces the old suffix, e.g.
        // "Tree:120" becomes "Tree:95"; a name such as "A:B" also loses ":B".
        int colonIndex = gameObject.name.IndexOf(":");
        if (colonIndex != -1)
        {
            gameObject.name = gameObject.name.Substring(0, colonIndex);
        }
        gameObject.name = gameObject.name + ":" + count;
    }
    #endregion
}
