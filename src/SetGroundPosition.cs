/*
 * Drops this object onto the highest ground surface a vertical ray finds, then raises it by
 * upOffset. SetTOGround can run from Awake, Start or the context menu. The object is inactive
 * while the rays are cast and it is moved, so its own colliders drop out of the raycast; it is
 * then set active again.
 */
using UnityEngine;


internal class SetGroundPosition : MonoBehaviour
{
    public LayerMask groundLayer;
    /// <summary>
    /// Half the height of the searched span: rays start this far above the object and reach this
    /// far below it.
    /// </summary>
    public int groundDetectOffset = 1;
    public float upOffset = 0.05f;
    public Vector3 groundPosiiton = Vector3.zero;

    public bool setTOGroundInAwake = false;
    public bool setTOGroundStart = false;

    // Use this for initialization
    void Awake()
    {
        if (setTOGroundInAwake)
        {
            SetTOGround();
        }
    }

    void Start()
    {
        if (setTOGroundStart)
        {
            SetTOGround();
        }
    }

    [ContextMenu("SetTOGround")]
    public void SetTOGround()
    {
        SetToGroundPosiiton(this.gameObject, upOffset);
    }

    private void SetToGroundPosiiton(GameObject targetObject, float targetUpOffset)
    {
        targetObject.SetActive(false);
        groundPosiiton = GetGroundPosition(targetObject.transform.position) + (targetUpOffset) * Vector3.up;
        targetObject.transform.position = groundPosiiton;
        targetObject.SetActive(true);
    }

    public Vector3 GetGroundPosition(Vector3 sourcePosition)
    {
        return GetGroundPosition(sourcePosition, groundDetectOffset, groundLayer);
    }

    public static Vector3 GetGroundPosition(Vector3 sourcePosition, float detectOffset, int layerMask)
    {
        Vector3 finalPoint = sourcePosition;

        finalPoint = sourcePosition - Vector3.up * detectOffset;

        // Casts downward from detectOffset above across 2 × detectOffset, e.g. an offset of 1 at y
        // 5 scans from y 6 to y 4. With no usable hit, the result is the bottom of the span, y 4.
        RaycastHit[] hits = Physics.RaycastAll(sourcePosition + Vector3.up * detectOffset, -Vector3.up, detectOffset * 2, layerMask);
        for (int i = 0; i < hits.Length; i++)
        {
            // Trigger colliders are skipped unless their name contains "Ground". Among the other
            // hits, the highest point wins if it lies above the bottom of the span.
            if (hits[i].collider.isTrigger && !hits[i].collider.name.Contains("Ground"))
            {
                continue;
            }
            if (hits[i].point.y > finalPoint.y)
            {
                finalPoint = hits[i].point;
            }
        }
        return finalPoint;
    }
}
