using EnhancedUI.EnhancedScroller;
using GameDataEditor;

/// <summary>A cell of the garage's car scroller (cdata) or a board item (data): a tap asks the garage to show it.</summary>
public class ItemBuyButton : EnhancedScrollerCellView
{
    public GDEItemData data;
    public GDECarData cdata;

    public void OnClick()
    {
        NotificationCenter.DefaultCenter.PostNotification(this, cdata != null ? "ChangeCar" : "ChangeBoard");
    }
}
