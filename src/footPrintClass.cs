/// <summary>
/// The footprint shape a dinosaur leaves: category1 the triangle print, category2 the round one.
/// </summary>
public enum footPrintClass
{
    category1,
    category2
}
