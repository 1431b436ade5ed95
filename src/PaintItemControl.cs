using EnhancedUI.EnhancedScroller;
using UnityEngine;

/// <summary>The garage's paint scroller: one CarItemsView cell per paint of the selected dinosaur.</summary>
public class PaintItemControl : MonoBehaviour, IEnhancedScrollerDelegate
{
    public Garage garage;
    public EnhancedScroller scroller;
    public CarItemsView cellPrefab;
    public float cellSize = 150f;

    void Awake()
    {
        scroller.Delegate = this;
    }

    /// <summary>Reloads the paints of the selected dinosaur; the scroll position is kept unless toStart.</summary>
    public void FreshView(bool toStart)
    {
        float size = scroller.ScrollSize;
        scroller.ReloadData(toStart || size <= 0f ? 0f : scroller.ScrollPosition / size);
    }

    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        return garage.GetNowCar().paint_list.Count;
    }

    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return cellSize;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        CarItemsView cell = scroller.GetCellView(cellPrefab) as CarItemsView;
        cell.name = "Paint" + (dataIndex + 1);
        cell.SetData(garage.GetNowCar().paint_list[dataIndex], CarItemsView.ItemType.paint);
        return cell;
    }
}
