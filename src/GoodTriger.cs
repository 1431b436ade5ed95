using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The truck's load: the goods (tagged "Goods") inside its trigger. A buyer whose car has parked
/// ("ParkComplete") is offered the first good still on the truck, or goes without when none is
/// left; once a good is sold ("SellOK") the next buyer comes.
/// </summary>
public class GoodTriger : MonoBehaviour
{
    public List<GameObject> goods = new List<GameObject>();
    public SellGoodsUICtrl sellGoodsUI;

    void Start()
    {
        NotificationCenter.DefaultCenter.AddObserver(this, "ParkComplete");
        NotificationCenter.DefaultCenter.AddObserver(this, "SellOK");
    }

    public bool IsInList(GameObject go)
    {
        return go != null && goods.Contains(go);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Goods" && !goods.Contains(other.gameObject))
        {
            goods.Add(other.gameObject);
        }
    }

    void OnTriggerExit(Collider other)
    {
        goods.Remove(other.gameObject);
    }

    void ParkComplete(NotificationCenter.Notification note)
    {
        SellGoodMission mission = (SellGoodMission)note.sender;
        goods.RemoveAll(g => g == null);
        if (mission.isOver)
        {
            return;
        }
        if (goods.Count == 0)
        {
            mission.SetNoGetGood();
            return;
        }
        SellGoodsUICtrl ui = Instantiate(sellGoodsUI);
        ui.goodTriger = this;
        ui.goods = goods[0];
        ui.mission = mission;
    }

    void SellOK()
    {
        SellLevelMission.single.ChangeNextMission();
    }
}
