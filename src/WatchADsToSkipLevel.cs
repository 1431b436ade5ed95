/*
 * Hooks a reward-ad button so that clicking it asks the SDK manager for a rewarded ad, and
 * finishing the ad skips the current level.
 */
using UnityEngine;

public class WatchADsToSkipLevel : MonoBehaviour
{
    public RewardWatchAdButton watchADToSkipLevel;
    // Use this for initialization
    void Start()
    {


        if (watchADToSkipLevel != null)
        {
            watchADToSkipLevel.finishWatchAdAction = SuccessSkipLevel;
            watchADToSkipLevel.availableActionButton = OnClickWatchVideo;

        }
    }

    void OnClickWatchVideo(RewardWatchAdButton target)
    {
        SDKManager.Instance().WatchRewardAd(target);
    }


    /// <summary>
    /// Unlocks the next level's data if it exists. With no next level it loads the "Cover" scene;
    /// otherwise it advances nowlevel, sets TimeManager.scale to 1 and reloads the current scene.
    /// </summary>
    public void SuccessSkipLevel()
    {
        if (Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1) != null)
        {
            Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1).isunlcok = true;
        }



        if (Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1) == null)   //if this is the last level
        {

            Loading.LoadScene("Cover", "Loading");

        }
        else
        {
            // The data above was looked up with nowlevel + 1 before this increment, so the level
            // just unlocked is the one that becomes current.
            Main.Sington().GetUserData().nowlevel += 1;

            TimeManager.scale = 1;
            Loading.LoadScene(Application.loadedLevelName, "Loading");
        }
    }

}
