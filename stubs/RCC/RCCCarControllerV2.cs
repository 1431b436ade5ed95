// Stand-in for Realistic Car Controller's RCCCarControllerV2: while canControl, each fixed step drives the car's
// Rigidbody from the "Vertical" (throttle) and "Horizontal" (steer) input axes; no wheel physics.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool canControl = true;
    public float maxspeed = 100f;     // km/h
    public float engineTorque = 8f;   // stand-in: m/s² gained at full throttle (also the braking rate)
    public float steerAngle = 60f;    // yaw in degrees a second at full steer and top speed
    public float speed;               // km/h, measured each fixed step

    [System.NonSerialized] Rigidbody rigid;

    void FixedUpdate()
    {
        if (rigid == null) rigid = GetComponent<Rigidbody>();
        if (rigid == null) return;
        speed = rigid.velocity.magnitude * 3.6f;
        if (!canControl) return;

        float throttle = Mathf.Clamp(Input.GetAxis("Vertical"), -1f, 1f), steer = Mathf.Clamp(Input.GetAxis("Horizontal"), -1f, 1f);
        float top = maxspeed / 3.6f, dt = Time.fixedDeltaTime;
        Vector3 forward = transform.forward, up = transform.up, v = rigid.velocity;
        // forward speed approaches throttle * top speed; sideways slip is taken away (grip), vertical motion kept
        float along = Mathf.MoveTowards(Vector3.Dot(v, forward), throttle * top, engineTorque * dt);
        rigid.velocity = forward * along + up * Vector3.Dot(v, up);
        // turning rate grows with the forward speed (and reverses when backing up)
        if (steer != 0f && top > 0f)
            rigid.MoveRotation(Quaternion.AngleAxis(steer * steerAngle * (along / top) * dt, up) * transform.rotation);
    }
}
