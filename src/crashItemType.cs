/// <summary>Whether a crash item is one of the level's main targets or another breakable prop.</summary>
public enum crashItemType
{
    mainItem,
    otherItem
}
