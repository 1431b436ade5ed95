using UnityEngine;

/// <summary>A UI item that stays over a world object on the screen.</summary>
public class SceneUIItem : MonoBehaviour
{
    public Transform target;

    void LateUpdate()
    {
        if (target != null && Camera.main != null)
        {
            transform.position = Camera.main.WorldToScreenPoint(target.position);
        }
    }
}
