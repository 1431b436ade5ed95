/*
 * Steering force that pushes the vehicle straight away from the target at max speed. It applies
 * while the target is within fearDistance on the horizontal plane; beyond that distance the force
 * is zero.
 */
using UnityEngine;

public class SteeringForFlee : Steering {
    public GameObject target;
    public float fearDistance = 20f;
    Vector3 desiredVelocity;
    Vehicle m_vehicle;
    float maxSpeed;
    // Use this for initialization
    void Start () {
        m_vehicle = GetComponent<Vehicle>();
        maxSpeed = m_vehicle.maxSpeed;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    override public Vector3 Force()
    {
        
        Vector3 vPos = new Vector3(transform.position.x, 0, transform.position.z);
        Vector3 vTar = new Vector3(target.transform.position.x, 0, target.transform.position.z);
        if (Vector3.Distance(vPos, vTar) > fearDistance)
        {
            return new Vector3(0,0,0);
        }

        desiredVelocity = (transform.position - target.transform.position).normalized * maxSpeed;
        // Returning desired minus current velocity steers toward the flee velocity instead of
        // adding to the current motion.
        return desiredVelocity - m_vehicle.velocity;
    }
}
