using UnityEngine;

/// <summary>A checkpoint's cash reward: driving through the checkpoint pays it (in free mode).</summary>
public class GuideNodeReward : MonoBehaviour
{
    public void BusEnter(Collider other)
    {
        CarParkGameRule.single.CheckPointEnter();
    }
}
