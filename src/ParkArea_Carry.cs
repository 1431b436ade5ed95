/*
 * Counts how long the tracked target stays inside the center trigger with a horizontal speed below
 * 0.1. After completeTime, it sends "ParkOK" with the target object once and latches succeed.
 */
using UnityEngine;

public class ParkArea_Carry : MonoBehaviour
{
    public ParkTriger center;
    public float time;
    public bool succeed;

    public float completeTime = 0.1f;
    private float targetSpeed;

    void Update()
    {
        if (succeed)
        {
            return;
        }

        if (center.hitCount > 0  && !succeed)
        {

            // Velocity is read from the Rigidbody on the target's parent.
            Vector3 velocity = center.target.parent.GetComponent<Rigidbody>().velocity;

            velocity.y = 0; //去掉Y方向的速度

            this.targetSpeed = velocity.magnitude;

            if (center.hitCount > 0 && targetSpeed < 0.1f)
            {
                //---广播事件

                time += Time.deltaTime;
                if (time >= completeTime)
                {
                    time = completeTime;
                    succeed = true;

                    base.gameObject.SendMessage("ParkOK", center.target.gameObject,SendMessageOptions.DontRequireReceiver);

                }
            }
            else
            {
                // Moving too fast resets the timer, so the stillness must be continuous.
                time = 0;
            }
        }
    }
}
