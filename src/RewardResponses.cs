/*
 * Credits coins to the player's stored money and runs a reward pop-up. A cash animation plays, and
 * after its animTime delay, sounds play and number labels count up through the DoAnim coroutine.
 * The two methods ending in WithAnim and _cash read the base reward from TargetText and credit
 * money at once, while CoinReward credits after the delay. A finished count-up deactivates the
 * pop-up.
 */
using DG.Tweening;
using ExtensityMethodLibrary;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class RewardResponses : MonoBehaviour
{
    /// <summary>
    /// Hidden in Start until PlayAnim is called on its GetRewardAnim component, whose animTime sets
    /// how long sounds and count-ups wait.
    /// </summary>
    public GameObject cashAnim;
    public Text cashAnimText;
    public Text TargetText;
    public Text TargetTotalText;
    public Text TargetMultiText;
    public Button ADButton;
    private void Start()
    {
        if (cashAnim != null)
        {
            cashAnim.SetActive(false);
        }
    }
    /// <summary>
    /// Without both cashAnim and cashAnimText, the coins and sound come immediately; with them, the
    /// credit waits until animTime has elapsed.
    /// </summary>
    public void CoinReward(int coin)
    {
        if (cashAnimText != null&&cashAnim!=null)
        {
            cashAnimText.text = "+" + coin.ToString();
            cashAnim.GetComponent<GetRewardAnim>().PlayAnim();
            DOVirtual.DelayedCall(cashAnim.GetComponent<GetRewardAnim>().animTime, () =>
            {
                MasterAudio.PlaySound("Buy", 1f, null, 0f, null, false, false);
                Main.Sington().GetUserData().money += coin;
            });
        }
        else
        {
            Main.Sington().GetUserData().money += coin;
            MasterAudio.PlaySound("Buy", 1f, null, 0f, null, false, false);
        }
    }
    public void CoinRewardWithAnim(float multiplier = 1f)
    {
        // ADButton must be assigned, and TargetText must hold a plain integer, or int.Parse throws
        // before any money is credited.
        ADButton.enabled = false;
        int reward = int.Parse(TargetText.text.ToString());
        // Money (reward times multiplier, what the labels count up by) is credited at once here,
        // while the count-up waits for the animation time.
        Main.Sington().GetUserData().money += (int)(reward * multiplier);
        if (cashAnimText != null)
        {
            // The cast truncates, so a reward of 7 with multiplier 1.5 shows and credits 10.
            cashAnimText.text = "+" + (int)(reward * multiplier);
        }
        if (cashAnim != null)
        {
            cashAnim.GetComponent<GetRewardAnim>().PlayAnim();
            DOVirtual.DelayedCall(cashAnim.GetComponent<GetRewardAnim>().animTime, () =>
            {
                MasterAudio.PlaySound("Buy", 1f, null, 0f, null, false, false);
               
                if (TargetText != null)
                {
                    MasterAudio.PlaySound("GetReward", 1f, null, 0f, null, false, false);
                    // With reward 100 and multiplier 1 the label counts up to 200. Each count-up that
                    // finishes hides this pop-up 0.3 seconds later.
                    StartCoroutine(DoAnim(TargetText,reward,(int)(reward+reward*multiplier),1,()=> { DOVirtual.DelayedCall(0.3f, () => { gameObject.SetActive(false); }); }));
                }
                if(TargetTotalText != null)
                {
                    int origin = int.Parse(TargetTotalText.text.ToString());
                    StartCoroutine(DoAnim(TargetTotalText, origin, (int)(origin + reward * multiplier), 1, () => { DOVirtual.DelayedCall(0.3f, () => { gameObject.SetActive(false); }); }));
                }
                if(TargetMultiText!=null)
                {
                  
                    // Drops the first character and parses the rest, so "x3" becomes "x6",
                    // whatever multiplier was passed.
                    int multiple = int.Parse(TargetMultiText.text.Remove(0,1));
                    TargetMultiText.text = "x" + (2 * multiple).ToString();
                }
            });
        }
    }
    /// <summary>
    /// Same flow as CoinRewardWithAnim but adds a fixed count. Money gets count truncated, so 12.7
    /// credits 12, while the pop-up text shows count as a float.
    /// </summary>
    public void CoinRewardCountWithAnim_cash(float count)
    {
        ADButton.enabled = false;
        int reward = int.Parse(TargetText.text.ToString());
        Main.Sington().GetUserData().money += (int)count;
        if (cashAnimText != null)
        {
            cashAnimText.text = "+" + count.ToString();
        }
        if (cashAnim != null)
        {
            cashAnim.GetComponent<GetRewardAnim>().PlayAnim();
            DOVirtual.DelayedCall(cashAnim.GetComponent<GetRewardAnim>().animTime, () =>
            {
                MasterAudio.PlaySound("Buy", 1f, null, 0f, null, false, false);

                if (TargetText != null)
                {
                    MasterAudio.PlaySound("GetReward", 1f, null, 0f, null, false, false);
                    // A label reading 50 with count 30 counts up to 80.
                    StartCoroutine(DoAnim(TargetText, reward, (int)(reward + count), 1, () => { DOVirtual.DelayedCall(0.3f, () => { gameObject.SetActive(false); }); }));
                }
                if (TargetTotalText != null)
                {
                    int origin = int.Parse(TargetTotalText.text.ToString());
                    StartCoroutine(DoAnim(TargetTotalText, origin, (int)(origin + count), 1, () => { DOVirtual.DelayedCall(0.3f, () => { gameObject.SetActive(false); }); }));
                }
                if (TargetMultiText != null)
                {

                    int multiple = int.Parse(TargetMultiText.text.Remove(0, 1));
                    TargetMultiText.text = "x" + (2 * multiple).ToString();
                }
            });
        }
    }
    /// <summary>
    /// Each frame, the elapsed fraction timer/time picks a value between from and to, so 100 to 200
    /// over 1 second shows 150 at 0.5 seconds.
    /// </summary>
    public IEnumerator DoAnim(Text numberText, int from, int to, float time = 2, System.Action callback = null)
    {
        float timer = 0f;
        while (timer <= time)
        {
            // When TimeManager.scale is 0, unscaled frame time drives the timer so the count still
            // advances.
            if (TimeManager.scale== 0)
            {
                timer+=Time.unscaledDeltaTime;
            }
            else
            {
                timer += Time.deltaTime;
            }
            numberText.text = ((int)(from + (timer / time) * (to - from))).ToString();
            yield return null;
        }
        // Writes the exact target after the loop, then invokes the callback.
        numberText.text = to.ToString();
        callback?.Invoke();
    }
}
