using DG.Tweening;
using UnityEngine;

/// <summary>The lock over a locked dinosaur: it shakes when the car scroller stops on a dinosaur.</summary>
public class UnlockAnimate : MonoBehaviour
{
    public float duration = 0.5f;
    public float strength = 10f;

    public void shake()
    {
        transform.DOKill(true);
        transform.DOShakePosition(duration, strength);
    }
}
