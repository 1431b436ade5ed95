/*
 * Adds the shared acceleration to the velocity each physics step, caps the speed, and then moves
 * the object with whichever mover is present. A CharacterController is used first. If there is
 * none, the transform moves directly when there is no Rigidbody or the Rigidbody is kinematic;
 * otherwise Rigidbody.MovePosition is used. While the object moves, it turns its facing toward the
 * velocity and cross-fades the animal's walk animation.
 */
using UnityEngine;

public class AILocomotion : Vehicle {
    public CharacterController controller;
    public Rigidbody theRigidbody;
    public Vector3 moveDistance;
    public GameObject animal;

    // Use this for initialization
    void Start() {
        this.controller = this.GetComponent<CharacterController>();
        this.theRigidbody = this.GetComponent<Rigidbody>();
        moveDistance = new Vector3(0f, 0f, 0f);
        base.Start();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void FixedUpdate() {
        // Acceleration is read through the type name Vehicle rather than this instance.
        this.velocity += Vehicle.acceleration * Time.fixedDeltaTime;
        if (this.velocity.sqrMagnitude > this.sqrMaxSpeed) {
            this.velocity = this.velocity.normalized * this.maxSpeed;
        }
        moveDistance = this.velocity * Time.fixedDeltaTime;
        if (isPlanar) {
            this.velocity.y = 0f;
            moveDistance.y = 0f;
        }
        if (this.controller != null) {
            // SimpleMove takes a velocity per second, not the per-step moveDistance, and applies
            // gravity itself.
            this.controller.SimpleMove(this.velocity);
        } else if ((this.theRigidbody == null) || (this.theRigidbody.isKinematic)) {
            this.transform.position += moveDistance;
        } else {
            this.theRigidbody.MovePosition(this.theRigidbody.position + moveDistance);
        }
        if (this.velocity.sqrMagnitude > 0.00001) {
            Vector3 newForword = Vector3.Slerp(transform.forward, velocity, damping * Time.deltaTime);
            if (isPlanar) {
                newForword.y = 0f;
            }
            transform.forward = newForword;
            animal.GetComponent<Animation>().CrossFade("walk");
        }
    }
}
