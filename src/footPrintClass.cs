/// <summary>The footprint model a dinosaur leaves: triangles (category1) or circles.</summary>
public enum footPrintClass
{
    category1,
    category2
}
