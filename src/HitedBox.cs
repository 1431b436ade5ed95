/*
 * Box that sleeps at start and reacts to its first collision with a Player or NPC root. It plays a
 * sound, schedules its own removal after 5 seconds, and, if addForce is set, flings itself upward
 * with spin.
 */
using UnityEngine;

public class HitedBox : MonoBehaviour
{
    bool hasDestroy;
    public string soundName = "Crash";
    public bool isWakeWhenShow;
    public bool addForce;

    public float powerScale = 50;
	// Use this for initialization
	void Start () 
    {
        gameObject.name = "good";
        rigi = GetComponent<Rigidbody>();
        rigi.Sleep();
	}

    public Rigidbody rigi;

	void OnCollisionEnter(Collision collision)
	{
        // hasDestroy limits the reaction to the first matching collision.
        if (hasDestroy)
        {
            return;
        }
        if (collision.transform.root.gameObject.tag == "Player" || collision.transform.root.gameObject.tag == "NPC")
        {
            MasterAudio.PlaySound(soundName);

            Destroy(gameObject, 5);
            hasDestroy = true;
            
            if (addForce)
            {
                // The upward impulse is random between 20 and 30 times powerScale. With the
                // default of 50 that is 1000 to 1500.
                rigi.AddForce(new Vector3(Random.Range(0, 0), Random.Range(20 * powerScale, 30 * powerScale), Random.Range(0, 0)), ForceMode.Impulse);
                // The spin cap is raised so that the large torque impulse can spin the box fast.
                rigi.maxAngularVelocity = 100;
                rigi.drag = 0.6f;
                rigi.AddTorque(new Vector3(Random.Range(50 * powerScale, 100 * powerScale), Random.Range(50 * powerScale, 100 * powerScale), Random.Range(50 * powerScale, 100 * powerScale)), ForceMode.Impulse);
            }
        }
	}

    /// <summary>
    /// When isWakeWhenShow is set, the body wakes as soon as a camera renders it.
    /// </summary>
    void OnBecameVisible()
    {
        if (isWakeWhenShow)
        {
            GetComponent<Rigidbody>().WakeUp();
        }
    }
}
