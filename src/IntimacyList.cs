using System.Collections.Generic;
using GameDataEditor;
using UnityEngine;

/// <summary>The garage's intimacy tab: one entry per dinosaur, in the order of the car data, shown once it is owned.</summary>
public class IntimacyList : MonoBehaviour
{
    public List<GameObject> dinosaurs = new List<GameObject>();

    public void freshIntimacy()
    {
        List<string> keys = Main.Sington().GetKeysBySchema("Car");
        for (int i = 0; i < dinosaurs.Count && i < keys.Count; i++)
        {
            GDECarData car;
            Main.Sington().GetGameDate().TryGetCustom(keys[i], out car);
            dinosaurs[i].SetActive(car.isunlcok);
        }
    }
}
