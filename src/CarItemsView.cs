using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using UnityEngine;

/// <summary>A cell of the garage's paint (or board) scroller: shows the item's lock; a tap asks the garage to apply it.</summary>
public class CarItemsView : EnhancedScrollerCellView
{
    public enum ItemType { paint, borad }

    public GDEItemData _data;
    public ItemType type;
    public GameObject lockImage;

    public void SetData(GDEItemData data, ItemType itemType)
    {
        _data = data;
        type = itemType;
        lockImage.SetActive(!data.isunlcok);
    }

    public void OnClick()
    {
        NotificationCenter.DefaultCenter.PostNotification(this, type == ItemType.paint ? "ChangeColor" : "ChangeBoard");
    }
}
