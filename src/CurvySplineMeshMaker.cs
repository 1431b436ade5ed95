/*
 * Base component that builds a mesh from a Curvy spline onto this object's MeshFilter. It holds
 * the target references and texture settings. Update calls UpdateMesh while autoRefresh or the
 * one-shot refresh flag is set. SetMesh hands a finished mesh to the filter and, when
 * meshColliderFlag is set, to a MeshCollider it adds if needed. Subclasses override UpdateMesh to
 * build the mesh and call the base last, which clears refresh.
 */
using UnityEngine;
using FluffyUnderware.Curvy;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class CurvySplineMeshMaker : MonoBehaviour
{
    public MeshFilter targetMeshFilter;
    public CurvySpline targetCurvySpline;
    public PointDirectionType pointDirectionType;
    public bool autoRefresh;
    public NormalDirection normalDirection = NormalDirection.Front;
    public Vector2 textureUnitSize = Vector2.one;
    public Vector2 textureUVOffset = Vector2.zero;
    /// <summary>
    /// One-shot request that the base UpdateMesh clears after the next rebuild; autoRefresh, by
    /// contrast, keeps rebuilding every frame.
    /// </summary>
    public bool refresh = true; //在Inspector面板中通过勾选标签或其他快捷方式来刷新Mesh

    static string path = string.Empty;

    public Vector3 worldUpDirection
    {
        get
        {
            return targetCurvySpline.transform.up;
        }
    }

    public virtual void Reset()
    {
        GetRequireComponent();
    }

    [ContextMenu("GetRequireComponent")]
    public virtual void GetRequireComponent()
    {
        if (targetMeshFilter == null || targetMeshFilter.gameObject != gameObject)
        {
            targetMeshFilter = gameObject.GetComponent<MeshFilter>();
        }

        // Rebinds the spline when none is set, or when it belongs to another object while this
        // object has its own CurvySpline.
        if (targetCurvySpline == null || ((targetCurvySpline.gameObject != gameObject) && gameObject.GetComponent<CurvySpline>()))
        {
            targetCurvySpline = gameObject.GetComponent<CurvySpline>();
        }

    }

    public virtual void Start()
    {
        if (targetMeshFilter != null && targetMeshFilter.sharedMesh == null && targetMeshFilter.mesh == null)
        {
            UpdateMesh();
        }
    }

    public virtual void Update()
    {
        if (autoRefresh || refresh)
        {
            UpdateMesh();
        }
    }

    public virtual void SetMesh(Mesh targetMesh)
    {
        targetMeshFilter.mesh = targetMesh;

        if (meshColliderFlag)
        {
            MeshCollider meshCollider = gameObject.GetComponent<MeshCollider>();
            if (meshCollider == null)
            {
                meshCollider = gameObject.AddComponent<MeshCollider>();
            }
            // Reads sharedMesh back from the filter, so the collider uses the mesh just assigned.
            meshCollider.sharedMesh = targetMeshFilter.sharedMesh;
        }
    }

    public virtual void UpdateMesh()
    {
        refresh = false;
    }

    /// <summary>
    /// When the spline lives on another object, this object takes that object's parent, rotation,
    /// scale and X/Z position, keeping its own height.
    /// </summary>
    protected void CurvySplineCheck()
    {
        if (targetCurvySpline != null && targetCurvySpline.gameObject != gameObject)
        {
            Vector3 targetCurvySplinePosition = targetCurvySpline.gameObject.transform.position;
            targetCurvySplinePosition.y = gameObject.transform.position.y;
            gameObject.transform.position = targetCurvySplinePosition;

            gameObject.transform.rotation = targetCurvySpline.gameObject.transform.rotation;
            // Reparenting after the position is set keeps the world position. localScale is copied
            // afterwards, so it matches the spline's scale under the same parent.
            gameObject.transform.parent = targetCurvySpline.gameObject.transform.parent;
            gameObject.transform.localScale = targetCurvySpline.gameObject.transform.localScale;
        }
    }

    public bool meshColliderFlag = true;
}
