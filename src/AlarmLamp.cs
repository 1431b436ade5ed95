/*
 * Tweens the lens flare color to red over 0.3 s, then back again, looping forever (-1) in yoyo
 * fashion.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class AlarmLamp : MonoBehaviour {
    public LensFlare light;
    // Use this for initialization
    void Start () {
        DOTween.To(() => light.color, x => light.color = x, Color.red, 0.3f).SetEase(Ease.InOutSine).SetLoops(-1, LoopType.Yoyo);
    }
    
}
