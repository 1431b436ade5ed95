using UnityEngine;

/// <summary>The dinosaur's growth: food adds to it, a popup shows the gain and the size follows it.</summary>
public class DinosaurGrowth : MonoBehaviour
{
    public float growth;
    public float scalePerGrowth = 0.01f;

    public void AddGrowth(float value)
    {
        growth += value;
        CarParkGameRule.single.PlayGrowth(transform, value);
        FreshGrouth();
    }

    public void FreshGrouth()
    {
        transform.localScale = Vector3.one * (1 + growth * scalePerGrowth);
    }
}
