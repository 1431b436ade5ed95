/*
 * Builds a vertical fence strip mesh from the control points of targetCurvySpline. Each point
 * gives a bottom vertex at the point and a top vertex fenceHeight above it, in the spline's local
 * space. Points are joined by straight quads, so the curve between control points is not sampled.
 * UV u grows with horizontal distance and v with height, both scaled by textureUnitSize.
 * normalDirection picks the front winding, the back winding or both, and the finished mesh goes
 * through SetMesh before the base clears the refresh flag.
 */
using System.Collections.Generic;
using UnityEngine;


public class CurvySplineFenceMaker : CurvySplineMeshMaker
{
    public float fenceHeight = 1;
    /// <summary>
    /// Last mesh built here, kept so the next rebuild can destroy it.
    /// </summary>
    Mesh fenceMesh;

    [ContextMenu("UpdateMesh")]
    public override void UpdateMesh()
    {
        // Moves this object onto the spline's transform first, so the spline-local vertices built
        // below land over the spline.
        CurvySplineCheck();

        if (targetMeshFilter == null || targetCurvySpline == null) return;

        targetCurvySpline.Refresh();
        // With fewer than two points no quad exists, and the previous mesh is left in place.
        if (targetCurvySpline.ControlPointCount < 2)
        {
            Debug.LogError("Point Count Limit Large Than 1");
            return;
        }

        int pointCount = targetCurvySpline.ControlPointCount;

        // A closed spline adds one extra column that wraps back to point 0 through the modulo
        // below. E.g. 4 points, closed, give (4+1)*2 = 10 vertices, and pointIndex 4 maps to 4 % 4
        // = 0.
        int roundOffset = targetCurvySpline.Closed ? 1 : 0;

        // The mesh made by the previous call is destroyed, so rebuilding every frame keeps one mesh.
        if (fenceMesh != null) DestroyImmediate(fenceMesh);
        Mesh targetMesh = fenceMesh = new Mesh();
        Vector3[] vertices = new Vector3[(targetCurvySpline.ControlPointCount + roundOffset) * 2];
        Vector2[] uv1 = new Vector2[vertices.Length];
        Vector4[] tangents = new Vector4[vertices.Length];
        Vector4 tangent = new Vector4(1, 0, 0, 1);
        Vector3[] normals = new Vector3[vertices.Length];
        Vector3 normalDirect = new Vector3(0, 1, 0);

        Vector3 edge = Vector2.zero;
        float uDistance = 0;
        //计算顶点坐标
        for (int i = 0; i < vertices.Length; i++)
        {
            // Even vertices are bottoms and odd vertices are tops, two per control point.
            int pointIndex = i / 2;

            if (i % 2 == 0)
            {
                vertices[i] = targetCurvySpline.transform.InverseTransformPoint(targetCurvySpline.ControlPoints[pointIndex % pointCount].Position);
            }
            else
            {
                // The height is added after the local conversion along the spline's local up.
                vertices[i] = targetCurvySpline.transform.InverseTransformPoint(targetCurvySpline.ControlPoints[pointIndex % pointCount].Position) + Vector3.up * fenceHeight;
            }

            if (i == 0)
            {
                edge = Vector3.zero;
            }
            else
            {
                // For a top vertex the edge is the vertical step up from its own bottom, which
                // sets v. For a bottom vertex the edge runs from the previous top, and its
                // horizontal part is the spacing between the two points.
                edge = vertices[i] - vertices[i - 1];
            }

            {
                // v is the offset alone at the bottom and edge.y / textureUnitSize.y at the top;
                // e.g. fenceHeight 1 with unit size y 2 gives v = 0.5 before the offset.
                if (i % 2 == 0) uv1[i].y = 0 + textureUVOffset.y;
                else uv1[i].y = (edge.y / textureUnitSize.y) + textureUVOffset.y;

                edge.y = 0;
                // Only horizontal length advances u, so a bottom vertex and its top share the same
                // u. Points 3 apart with unit size x 1 give u = 0, 0, 3, 3.
                uDistance += (edge.magnitude / textureUnitSize.x);

                uv1[i].x = uDistance + textureUVOffset.x;
            }

            // Every vertex gets the same fixed tangent and upward normal, whatever direction the
            // strip faces.
            tangents[i] = tangent;
            normals[i] = normalDirect;

        }

        //计算三角形绘制方式
        List<int> triangles = new List<int>();
        List<Vector3> newNormals = new List<Vector3>();

        if ((normalDirection & NormalDirection.Front) != 0)
        {
            // One quad per gap between columns, two triangles each; e.g. 4 open points give 3
            // quads, 6 triangles and 18 indices. Quad k uses (2k, 2k+1, 2k+3) and (2k, 2k+3,
            // 2k+2).
            int[] frontTrigles = new int[(targetCurvySpline.ControlPointCount - 1 + roundOffset) * 2 * 3];
            for (int i = 0, triangleCount = (targetCurvySpline.ControlPointCount - 1 + roundOffset) * 2; i < triangleCount; i++)
            {
                int index = i / 2;
                if (i % 2 == 0)
                {
                    frontTrigles[i * 3] = index * 2;
                    frontTrigles[i * 3 + 1] = index * 2 + 1;
                    frontTrigles[i * 3 + 2] = index * 2 + 3;
                }
                else
                {
                    frontTrigles[i * 3] = index * 2;
                    frontTrigles[i * 3 + 1] = index * 2 + 3;
                    frontTrigles[i * 3 + 2] = index * 2 + 2;
                }
            }
            triangles.AddRange(frontTrigles);
        }

        // Uses the same triangles with reversed winding, so the strip shows from the other side.
        // With both flags set the mesh is two-sided and holds twice the indices.
        if ((normalDirection & NormalDirection.Back) != 0)
        {
            int[] backTriangles = new int[(targetCurvySpline.ControlPointCount - 1 + roundOffset) * 2 * 3];
            for (int i = 0, triangleCount = (targetCurvySpline.ControlPointCount - 1 + roundOffset) * 2; i < triangleCount; i++)
            {
                int index = i / 2;
                if (i % 2 == 0)
                {
                    backTriangles[i * 3] = index * 2;
                    backTriangles[i * 3 + 1] = index * 2 + 3;
                    backTriangles[i * 3 + 2] = index * 2 + 1;

                }
                else
                {
                    backTriangles[i * 3] = index * 2;
                    backTriangles[i * 3 + 1] = index * 2 + 2;
                    backTriangles[i * 3 + 2] = index * 2 + 3;
                }
            }
            triangles.AddRange(backTriangles);
        }

        newNormals.AddRange(normals);

        //组合所有属性
        targetMesh.vertices = vertices;
        targetMesh.uv = uv1;
        targetMesh.tangents = tangents;
        // Triangles are assigned after vertices because Unity rejects indices beyond the current
        // vertex count.
        targetMesh.triangles = triangles.ToArray();
        targetMesh.normals = newNormals.ToArray();

        SetMesh(targetMesh);
        base.UpdateMesh();
    }
}
