using UnityEngine;

/// <summary>The flying gift's dialog, which tells the reward before it is given.</summary>
public class FlyRewardControl : MonoBehaviour
{
    public DialogPanel dialogPanel_FlyReward;
}
