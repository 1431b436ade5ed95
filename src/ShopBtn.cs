using DG.Tweening;
using milaTor.Widget;
using UnityEngine;

public class ShopBtn : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// 设置商店按钮隐藏
    /// </summary>
    /// <param name="hide">If set to <c>true</c> hide.</param>
    public void setShowBtn(bool hide)
    {
        if (hide)
        {
            // Scaling to zero hides the button while its object stays active.
            this.gameObject.transform.localScale = Vector3.zero;
        }
        else
        {
            this.gameObject.transform.localScale = Vector3.one;
        }
    }

	public void shopClick()
	{
        // Any open panel, shop or not, is popped; the shop opens only on an empty stack.
        if (wSingleton<WidgetManager>.Instance.nowStackSize >= 1)
        {
            wSingleton<WidgetManager>.Instance.Pop(true);
        }
        else
        {
            wSingleton<WidgetManager>.Instance.Push(WidgetName.ShopPanle, true, true, false, false);
        }
	}
}
