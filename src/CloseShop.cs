using UnityEngine;
using milaTor.Widget;

public class CloseShop : MonoBehaviour {
    // Use this for initialization
    void Start () {
	    // Shows the shop-close button only in the Garage scene.
	    if(Application.loadedLevelName=="Garage")
	    {
	        UITween.ShowTween("shopclose");
        }
	    else
	    {
	        UITween.HideTween("shopclose");

        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// closes the shop.
    /// </summary>
    public void closeShop()
    {
        // Pops only when a widget is on the stack, so an empty stack is never popped.
        if (wSingleton<WidgetManager>.Instance.nowStackSize > 0)
        {
            wSingleton<WidgetManager>.Instance.Pop(true);
        }
    }
}
