using UnityEngine;
using GameDataEditor;

/// <summary>The first-purchase offer panel: its items show sold-out once their car or map is unlocked.</summary>
public class FirstPurchaseControl : MonoBehaviour
{
    void Start()
    {
        foreach (FirstPurchaseButtonStateCheck item in GetComponentsInChildren<FirstPurchaseButtonStateCheck>())
        {
            item.CheckState();
        }
    }

    /// <summary>The car "Dinosaur" + number.</summary>
    public GDECarData GetCarData(int number)
    {
        GDECarData data;
        Main.Sington().GetGameDate().TryGetCustom("Dinosaur" + number, out data);
        return data;
    }

    /// <summary>The map "scene" + number.</summary>
    public GDESceneDataData GetMapData(int number)
    {
        GDESceneDataData data;
        Main.Sington().GetGameDate().TryGetCustom("scene" + number, out data);
        return data;
    }
}
