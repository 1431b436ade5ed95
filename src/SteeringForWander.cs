using UnityEngine;

/// <summary>
/// Wanders: a point on a circle ahead of the vehicle jitters at random each step, and the force
/// steers toward it at full speed.
/// </summary>
public class SteeringForWander : Steering {
    public float wanderRadius = 2f;
    public float wanderDistance = 4f;
    public float wanderJitter = 0.5f;
    Vector3 circleTarget;
    Vector3 desiredVelocity;
    Vehicle m_vehicle;
    float maxSpeed;
    bool isPlanar;

    void Start () {
        m_vehicle = GetComponent<Vehicle>();
        maxSpeed = m_vehicle.maxSpeed;
        isPlanar = m_vehicle.isPlanar;
        circleTarget = Vector3.forward * wanderRadius;
    }

    override public Vector3 Force()
    {
        circleTarget += new Vector3(Random.Range(-1f, 1f), isPlanar ? 0f : Random.Range(-1f, 1f), Random.Range(-1f, 1f)) * wanderJitter;
        circleTarget = circleTarget.normalized * wanderRadius;
        desiredVelocity = (transform.forward * wanderDistance + circleTarget).normalized * maxSpeed;
        if (isPlanar)
        {
            desiredVelocity.y = 0f;
        }
        return desiredVelocity - m_vehicle.velocity;
    }
}
