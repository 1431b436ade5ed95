using UnityEngine;

/// <summary>
/// Base of a steering-driven mover: Start gathers the Steering components of the object, and each
/// frame the weighted sum of their forces becomes the acceleration a subclass (AILocomotion) moves by.
/// </summary>
public class Vehicle : MonoBehaviour
{
    public float maxSpeed = 3f;
    public float damping = 0.9f;
    public bool isPlanar = true;
    public Vector3 velocity;
    public static Vector3 acceleration;
    protected float sqrMaxSpeed;
    private Steering[] steerings;

    protected void Start()
    {
        steerings = GetComponents<Steering>();
        sqrMaxSpeed = maxSpeed * maxSpeed;
        acceleration = Vector3.zero;
    }

    // LateUpdate, since AILocomotion's own Update and FixedUpdate hide any of this class.
    void LateUpdate()
    {
        Vector3 force = Vector3.zero;
        foreach (Steering steering in steerings)
        {
            if (steering.enabled)
            {
                force += steering.Force() * steering.weight;
            }
        }
        acceleration = force;
    }
}
