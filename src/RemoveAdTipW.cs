using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class RemoveAdTipW : milaTor.Widget.Widget
{
    public GetRewardAnim[] anims;
    public UiAnimation uiAnimation;
    public float itemAnimDelay = 0.5f;
    Tween timer;

    protected override void Awake()
    {
    }
    void Start()
    {
        timer = DOVirtual.DelayedCall(itemAnimDelay, PlayAnim);
    }
    // The pending timer goes with the widget.
    private void OnDestroy()
    {
        if (timer != null)
        {
            timer.Kill();
        }
        DestroyWidget();
    }
    [ContextMenu("PlayAnim")]
    public void PlayAnim()
    {
        uiAnimation.StartPlay();
        // With the default itemAnimDelay of 0.5, rewards play 2.5 seconds after Start.
        timer = DOVirtual.DelayedCall(2, () =>
        {
            for (int i = 0; i < anims.Length; i++)
            {
                anims[i].PlayAnim();
                anims[i].gameObject.SetActive(false);
            }
            UITween.HideTween("Congratulation");
            // Closing waits only for the first item's animTime, so anims must hold at least one
            // entry. It closes this tip, not whatever widget is on top.
            timer = DOVirtual.DelayedCall(anims[0].animTime, () =>
            {
                milaTor.Widget.wSingleton<milaTor.Widget.WidgetManager>.Instance.Pop(this, true);

            });
        });
    }
}
