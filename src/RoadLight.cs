/*
 * A knock-down road light or post. The first contact from a Player- or NPC-rooted object plays a
 * sound and schedules destruction five seconds later. With addForce it also launches and spins the
 * rigidbody. The trigger path also creates the rigidbody on demand, makes the colliders solid and
 * adds one point through CarParkGameRule.AddScore. hasDestroy lets either path run only once.
 */
using UnityEngine;

public class RoadLight : MonoBehaviour
{
    private bool hasDestroy;
    public bool islight;

    public bool addForce;
    public string soundName = "Crash_Metal";
    public float powerScale = 50;

    public Rigidbody rigi;





    void Start()
    {
        // Non-light variants start as triggers, so cars pass into them and fire OnTriggerEnter.
        if (!islight)
        {
            GetComponent<CapsuleCollider>().isTrigger = true;           
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (hasDestroy)
            return;
        if (other.transform.root.gameObject.tag == "Player" 
            || other.transform.root.gameObject.tag == "NPC")
        {
            if (rigi == null)
            {
                // The rigidbody is added only on first contact, so the object stays static until
                // it is hit.
                rigi = gameObject.AddComponent<Rigidbody>();

                if (!islight)
                {
                    // Once the body exists, the colliders are made solid again so the falling
                    // piece collides with the world.
                    CapsuleCollider[] capsuleColliders = transform.GetComponentsInChildren<CapsuleCollider>();
                    for (int i = 0; i < capsuleColliders.Length; i++)
                    {
                        capsuleColliders[i].isTrigger = false;

                    }
                    GetComponent<CapsuleCollider>().isTrigger = false; // 重复

                }
                else
                {
                    GetComponent<BoxCollider>().isTrigger = false;
                }
            }
            
            CarParkGameRule.single.AddScore(1); // 通过添加分数 检查 可以撞飞的目标数量
            rigi.WakeUp();
            MasterAudio.PlaySound(soundName);
            Destroy(gameObject, 5f);

            hasDestroy = true;
            if (addForce)
            {
                // The impulse scales with powerScale: with the default 50 the upward kick lies
                // between 1000 and 1500, and each torque axis between 2500 and 5000.
                rigi.AddForce(new Vector3(Random.Range(0, 0), Random.Range(20 * powerScale, 30 * powerScale), Random.Range(0, 0)), ForceMode.Impulse);
                // Raising maxAngularVelocity to 100 lets the large torque spin the body fast.
                rigi.maxAngularVelocity = 100;
                rigi.drag = 0.6f;
                rigi.AddTorque(new Vector3(Random.Range(50 * powerScale, 100 * powerScale), Random.Range(50 * powerScale, 100 * powerScale), Random.Range(50 * powerScale, 100 * powerScale)), ForceMode.Impulse);
            }
         
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if (hasDestroy)
            return;
        if (collision.transform.root.gameObject.tag == "Player" 
            || collision.transform.root.gameObject.tag == "NPC")
        {
           
            rigi.WakeUp();
            MasterAudio.PlaySound(soundName);
            Destroy(gameObject, 5f);

            hasDestroy = true;
            if (addForce)
            {
                rigi.AddForce(new Vector3(Random.Range(0, 0), Random.Range(20 * powerScale, 30 * powerScale), Random.Range(0, 0)), ForceMode.Impulse);
                rigi.maxAngularVelocity = 100;
                rigi.drag = 0.6f;
                rigi.AddTorque(new Vector3(Random.Range(50 * powerScale, 100 * powerScale), Random.Range(50 * powerScale, 100 * powerScale), Random.Range(50 * powerScale, 100 * powerScale)), ForceMode.Impulse);

            }
        }
    }
}
