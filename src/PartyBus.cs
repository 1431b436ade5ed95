using GameDataEditor;
using UnityEngine;

/// <summary>
/// A player vehicle's identity: CarName is its Car key in the data (and its object name), with the
/// dinosaur's diet and the footprints it leaves. Its model wears the car's paint: the saved one, or
/// the previewed one while a locked paint is tried.
/// </summary>
public class PartyBus : MonoBehaviour
{
    public enum FoodClassis
    {
        Plant,
        Meat
    }

    public string CarName;
    public FoodClassis foodClassis;
    public footPrintClass footClass;

    void Start()
    {
        NotificationCenter.DefaultCenter.AddObserver(this, "FreashPartyBusSurface");
        NotificationCenter.DefaultCenter.AddObserver(this, "FreashPartyBusSurface_Temp_Color");
    }

    void FreashPartyBusSurface()
    {
        Paint(GetCar().nowpaint);
    }

    void FreashPartyBusSurface_Temp_Color()
    {
        Paint(GetCar().temppaint);
    }

    GDECarData GetCar()
    {
        GDECarData car;
        Main.Sington().GetGameDate().TryGetCustom(CarName, out car);
        return car;
    }

    void Paint(GDEItemData paint)
    {
        GetComponentInChildren<Renderer>(true).material.mainTexture = Resources.Load<Texture2D>("CarTex/" + paint.resouce);
    }
}
