namespace milaTor.Widget
{
    /// <summary>The popups WidgetManager opens; each has a prefab at "Widget/&lt;name&gt;".</summary>
    public enum WidgetName
    {
        SettingPanel,
        ShopPanle,
        DailyPanel,
        RemoveAdTipPanel,
        FirstPurchasePanel,
        ItemsTipPanel,
    }
}
