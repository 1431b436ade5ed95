using DG.Tweening;
using UnityEngine;

/// <summary>Pulses the button's scale while enabled, to draw the eye.</summary>
public class ButtonScaleTween : MonoBehaviour
{
    public float scale = 1.1f;
    public float duration = 0.5f;

    void OnEnable()
    {
        transform.DOScale(Vector3.one * scale, duration).SetUpdate(true).SetLoops(-1, LoopType.Yoyo);
    }

    void OnDisable()
    {
        transform.DOKill();
        transform.localScale = Vector3.one;
    }
}
