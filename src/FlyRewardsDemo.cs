/*
 * Runs a reward demo. On Start it hides the four reward animation objects and registers one
 * fly-reward action, which grants a 100 percent gas reward. Money and gas rewards both show a
 * confirmation dialog through the FlyRewardControl on the same object. For cash, the dialog's
 * callback plays the count animation and then credits the user's money. For gas, it passes the
 * percent to OilAdder.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FlyRewardsDemo : MonoBehaviour
{

    public FlyRewards FlyRewardsAciton;
    public Text moneyRewardText ;
    public GetRewardAnim moneyRewarAnim;
    public Text gasRewardText ;
    public GetRewardAnim gasRewarAnim;
    public Text goldRewardText ;
    public GetRewardAnim goldRewarAnim;
    public Text hpRewardText ;
    public GetRewardAnim hpRewarAnim;
    /// <summary>
    /// Guards InitGiftRewardActions so the hiding and the action list happen only once, even if
    /// Start or another caller invokes it again.
    /// </summary>
    bool InitRewardFlag;
    // Use this for initialization
    public void Start()
    {
        InitGiftRewardActions();
    }
    #region Demo
    public void InitGetRewardAnimItems()
    {
        ToggleOjectActive(moneyRewarAnim, false);
        ToggleOjectActive(goldRewarAnim, false);
        ToggleOjectActive(hpRewarAnim, false);
        ToggleOjectActive(gasRewarAnim, false);
    }
    public void InitGiftRewardActions()
    {
        if (InitRewardFlag)
            return;
        InitRewardFlag = true;
        InitGetRewardAnimItems();
        List<FlyRewards.ActionConfigure> actionConfigures = new List<FlyRewards.ActionConfigure>();

        // Only one configure is added, so the action list has a single entry; its delegate calls
        // GasReward(100).
        actionConfigures.Add(new FlyRewards.ActionConfigure(delegate { GasReward(100);}, 100));
        FlyRewardsAciton.SetActionList(actionConfigures.ToArray());
    }

    public void temp() {
    }
    #endregion
    public void AddMoney(int count) {
        Debug.Log("AddMoneu "+count +" --> TIme "+Time.time);
        
        GetComponent<FlyRewardControl>().dialogPanel_FlyReward.ShowInfo("You got <color=green>"+count+"</color> cash.", delegate ()
        {

            FlyRewards.PlayRewardAnim(count, moneyRewardText, moneyRewarAnim, () =>
            {
                // Money is credited inside the callback handed to PlayRewardAnim, so the credit
                // depends on that callback being invoked.
                Main.Sington().GetUserData().money += count;
            });


        }, true, null, null, null);
    }
    
    /// <summary>
    /// A null component is ignored, and SetActive is called only when the current state differs.
    /// </summary>
    public static void ToggleOjectActive<T>(T component, bool active) where T:Component {
        if (component != null) {
            if (component.gameObject.activeSelf!=active) {
                component.gameObject.SetActive(active);
            }
        }
    }
    public void GasReward(float percent=60)
    {
        GetComponent<FlyRewardControl>().dialogPanel_FlyReward.ShowInfo("You got <color=green>" + percent + "</color> % strength.", delegate ()
        {

            OilAdder.GetSington().WatchADsdPlayerLife(percent);

        }, true, null, null, null);
    }

}
