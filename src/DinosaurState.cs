/// <summary>The dinosaur's action state: an attack blocks the next one until it is back to idle.</summary>
public enum DinosaurState
{
    Idle,
    Attack
}
