using EnhancedUI.EnhancedScroller;
using UnityEngine;

/// <summary>The garage's car scroller: one ItemBuyButton cell per dinosaur, kept on the selected one.</summary>
public class BuyCarControl : MonoBehaviour, IEnhancedScrollerDelegate
{
    public Garage garage;
    public EnhancedScroller scroller;
    public ItemBuyButton cellPrefab;
    public float cellSize = 200f;

    void Awake()
    {
        scroller.Delegate = this;
    }

    /// <summary>Centres the scroller on the car of that index.</summary>
    public void JumpTo(int index)
    {
        scroller.JumpToDataIndex(index, 0.5f, 0.5f);
    }

    /// <summary>Reloads the cars' cells and centres the selected car.</summary>
    public void freshData()
    {
        scroller.ReloadData();
        JumpTo(garage.nowCar);
    }

    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        return garage.cars.Count;
    }

    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return cellSize;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        ItemBuyButton cell = scroller.GetCellView(cellPrefab) as ItemBuyButton;
        cell.name = "Car" + (dataIndex + 1);
        cell.cdata = garage.cars[dataIndex];
        return cell;
    }
}
