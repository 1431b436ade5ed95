using UnityEngine;

/// <summary>
/// Switches a car's body colliders off and on (off while a dinosaur is loaded into it), and turns its
/// wheel colliders back on after the car is moved.
/// </summary>
public class FreshCarColliders : MonoBehaviour
{
    public Collider[] colliders;

    public void freshOpenColliders()
    {
        SetColliders(true);
    }

    public void freshCloseColliders()
    {
        SetColliders(false);
    }

    public void freshWheelColliders()
    {
        foreach (WheelCollider wheel in GetComponentsInChildren<WheelCollider>(true))
        {
            wheel.enabled = true;
        }
    }

    void SetColliders(bool open)
    {
        foreach (Collider c in colliders)
        {
            c.enabled = open;
        }
    }
}
