using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The flying gift: a tap on it runs one of its reward actions, picked by their percent chances, and
/// the gift comes back after backTime seconds.
/// </summary>
public class FlyRewards : MonoBehaviour
{
    public class ActionConfigure
    {
        public Action action;
        public int percent;

        public ActionConfigure(Action action, int percent)
        {
            this.action = action;
            this.percent = percent;
        }
    }

    public GameObject gift;
    public float backTime = 60;
    ActionConfigure[] actions = new ActionConfigure[0];

    public void SetActionList(ActionConfigure[] list)
    {
        actions = list;
    }

    public void OnGiftClick()
    {
        gift.SetActive(false);
        Invoke("ShowGift", backTime);
        int roll = UnityEngine.Random.Range(0, 100);
        for (int i = 0; i < actions.Length; i++)
        {
            if (roll < actions[i].percent)
            {
                actions[i].action();
                return;
            }
            roll -= actions[i].percent;
        }
    }

    void ShowGift()
    {
        gift.SetActive(true);
    }

    /// <summary>Shows "+count" rising from the reward text; onDone runs when the animation ends.</summary>
    public static void PlayRewardAnim(int count, Text text, GetRewardAnim anim, Action onDone)
    {
        text.text = "+" + count;
        anim.gameObject.SetActive(true);
        anim.PlayAnim();
        DOVirtual.DelayedCall(anim.animTime, () => onDone());
    }
}
