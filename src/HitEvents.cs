/*
 * Public hooks that pass hit and status calls on to the game rule's UI controller or to the rule
 * itself, so other objects can call them by name. The watermelon hook passes 5.
 */
using UnityEngine;

public class HitEvents : MonoBehaviour {
 
	public void WatermelonHit()
	{
		CarParkGameRule.single.uiCtrl.ShowWatermelonOnScreen(5);
	}
	public void EggHit()
	{
		CarParkGameRule.single.uiCtrl.ShowEddOnScreen();
	}
	public void PumkinHit()
	{
		CarParkGameRule.single.uiCtrl.ShowPumkinOnScreen();
	}

    public void Onpoison()
    {
        CarParkGameRule.single.ShowPoison();
     }

    public void OnInjured()
    {
        CarParkGameRule.single.ShowInjured();
    }

    public void OnCaged()
    {
        CarParkGameRule.single.ShowCaged();
    }
}
