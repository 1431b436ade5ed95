/*
 * Steering force toward the target. The desired velocity points at the target at max speed, is
 * flattened when planar, and has the current velocity subtracted from it.
 */
using UnityEngine;

public class SteeringForSeek : Steering {
    public GameObject target;
    Vector3 desiredVelocity;
    Vehicle m_vehicle;
    float maxSpeed;
    bool isPlanar;
	// Use this for initialization
	void Start () {
        m_vehicle = GetComponent<Vehicle>();
        // maxSpeed and isPlanar are copied at Start, so later changes on the Vehicle are not seen
        // here.
        maxSpeed = m_vehicle.maxSpeed;
        isPlanar = m_vehicle.isPlanar;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    override public Vector3 Force()
    {
        desiredVelocity = (target.transform.position - transform.position).normalized * maxSpeed;
        if (isPlanar)
        {
            desiredVelocity.y = 0f;
        }
        print(desiredVelocity.x + "  " + desiredVelocity.y + "  " + desiredVelocity.z);
        return desiredVelocity - m_vehicle.velocity;
    }
}
