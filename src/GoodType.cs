/// <summary>
/// The goods an NPC asks for and a dinosaur's bag carries; None is no good, so a good's place in a
/// list of goods is its value less one.
/// </summary>
public enum GoodType
{
    None,
    Corn,
    PapperReds,
    Watermelons
}
