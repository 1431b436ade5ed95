/*
 * Shows the oil percentage and refill countdown from OilAdder, refreshing them every frame. It
 * also observes the OnBuyOil notification and spawns the oil-add canvas after a short delay.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class OiShowlPanel : MonoBehaviour {

    public Text pesentText;
    public Image pesentImage;
    public Text remainText;
    // Use this for initialization
    void Start () {
        NotificationCenter.DefaultCenter.AddObserver(this, "OnBuyOil");
    }

    // Update is called once per frame
    void Update () {
        FreshData();
    }

    public void FreshData() {
        OilAdder.GetSington().SetTime(remainText, OilAdder.GetSington().remainAddoilTime);
        pesentText.text = ((int)OilAdder.GetSington().OilPesent()).ToString() + "%";
        // OilPesent is on a 0 to 100 scale, so dividing by 100 maps it to the fill range 0 to 1;
        // for example, 45 gives 0.45.
        pesentImage.fillAmount = OilAdder.GetSington().OilPesent() / 100;
    }


    public void OnBuyOil() {
        // The true argument makes the delay ignore Time.timeScale.
        DOVirtual.DelayedCall(0.1f, showOilAddCanvas, true);
    }

    static TweenCallback showOilAddCanvas = delegate()
    {
        GameObject.Instantiate(Resources.Load("OilAddCanvas"));

    };
}
