/*
 * Each frame, shows hasObject or noObject according to the promotion system's enablePromot flag.
 * While hasObject is shown, yoAnimation replays every timeDuration seconds of unscaled time.
 * Because timer starts at timeDuration, the first play happens on the first frame hasObject is
 * shown.
 */
using DG.Tweening;
using PromotSystem;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MoreGameAnimation : MonoBehaviour
{
    public bool hasPromote;
    public GameObject hasObject;
    public GameObject noObject;
    public float timeDuration;
    public UiAnimation yoAnimation;

    private float timer;
    private bool isPlaying;
    void Start()
    {
        timer = timeDuration;
    }

    void Update()
    {
        hasObject.SetActive(PromotSystemManagers.Instance().enablePromot);
        noObject.SetActive(!PromotSystemManagers.Instance().enablePromot);
        if (hasObject.activeInHierarchy || hasObject.activeSelf)
        {
            timer += Time.unscaledDeltaTime;
            if (!isPlaying && timer > timeDuration)
            {
                isPlaying = true;
                UnityAction onComplete = null;
                // A non-looping animation ends through its completion callback; a looping one gets
                // no callback and is ended by a 0.5 s delayed call instead.
                if (yoAnimation.loop == 0)
                {
                    onComplete = () => { EndPlayAnimation(); };
                }
                yoAnimation.PlayOnce(onComplete, true);
                if (yoAnimation.loop != 0)
                {
                    DOVirtual.DelayedCall(0.5f, EndPlayAnimation);
                }
            }
        }
    }

    public void EndPlayAnimation()
    {
        // Resetting timer to zero makes the next play wait a full timeDuration after this one
        // ends.
        timer = 0;
        isPlaying = false;
        UITween.ShowTween("yojoShake");
    }
}
