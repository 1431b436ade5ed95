/*
 * A breakable roadside prop that reacts to the player's car either through physics collisions or
 * through trigger contact, chosen by isTrigger. The first hit shows the particle and sets hasHit.
 * If itemName matches CarParkGameRule's crash target, it is also counted there. The first hit then
 * reports a stunt to StuntDetector, optionally schedules destruction and fires crashEvent. With
 * onlyHitOnce it moves the object to another layer. The sound plays on every hit unless
 * playSoundOnlyOneTime limits it to the first.
 */
using UnityEngine;
using UnityEngine.Events;
using TypeSafe;

public class RoadDyItem : MonoBehaviour
{
    public string itemName;
    public bool hasHit;
    public string hitSound = "Smash_Wood";
    public bool playSoundOnlyOneTime;
    public bool onlyWithPlayer = false;
    public bool isTrigger;
    public bool enableisKinematic = true;
    public float destoryTime = -1;
    public UnityEvent crashEvent;

    Rigidbody rigi;
    public GameObject particle;
    public bool onlyHitOnce = false;



    /// <summary>
    /// Holds the rigidbody kinematic and hides the particle until a hit; Start then hands the body
    /// to physics only when enableisKinematic is set.
    /// </summary>
    void Awake()
    {
        if (GetComponent<Rigidbody>() != null)
        {
            rigi = GetComponent<Rigidbody>();
            rigi.isKinematic = true;//打开运动学
        }
        if(particle!=null)
        {
            particle.SetActive(false);
        }
    }

    void Start ()
    {
        if (enableisKinematic && rigi != null)
        {
            rigi.isKinematic = false;
            // Sleeping the released body keeps it at rest until something touches it.
            rigi.Sleep();
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        // Only one of the two handlers acts per object; isTrigger picks which.
        if(isTrigger)
        {
            return;
        }

        // The root tag is checked, so contact from any child collider of the player car counts.
        if (collision.transform.root.tag == "Player")
        {
            // With playSoundOnlyOneTime false the sound plays on every contact, before the hasHit
            // check; otherwise it plays once inside the first-hit branch.
            if(!playSoundOnlyOneTime)
            {
                PlaySound();
            }
            if(!hasHit)
            {
                PlayParticle();
                if (playSoundOnlyOneTime)
                {
                    PlaySound();
                }
                hasHit = true;
                if (collision.transform.root.tag == "Player")
                {
                    Debug.Log("<color=yellow>" + itemName + " +1</color>");
                    // A matching item raises NowCrashItemNum by one and leaves itemlist2; hasHit
                    // blocks later hits, so each item is counted at most once.
                    if (itemName == CarParkGameRule.single.CrashTargetName)
                    {
                        CarParkGameRule.single.NowCrashItemNum++;                     
                        CarParkGameRule.single.itemlist2.Remove(GetComponent<Item_Name>());
                    }
                    // A keepTime of 1 gives StuntDetector one second to chain the next item with
                    // the same name.
                    StuntDetector.single.AddStunts(itemName, gameObject, 1);
                }

                if (destoryTime > 0)
                {
                    Destroy(gameObject, destoryTime);
                }
                if (crashEvent != null)
                    crashEvent.Invoke();

                if(onlyHitOnce)
                {
                    gameObject.layer = SRLayers.DontWithWheel.index;
                }
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (!isTrigger)
        {
            return;
        }

        // Unlike the collision path, this first checks the collider's own tag and only then the
        // root tag.
        if (other.gameObject.tag == "Player")
        {
            if (!playSoundOnlyOneTime)
            {
                PlaySound();
            }
            if (!hasHit)
            {
                PlayParticle();
                if (playSoundOnlyOneTime)
                {
                    PlaySound();
                }
                hasHit = true;
                if (other.transform.root.tag == "Player")
                {
                    Debug.Log("<color=yellow>" + itemName + " +1</color>");
                    if (itemName == CarParkGameRule.single.CrashTargetName)
                    {
                        CarParkGameRule.single.NowCrashItemNum++;
                        CarParkGameRule.single.itemlist2.Remove(GetComponent<Item_Name>());
                    }
                    StuntDetector.single.AddStunts(itemName, gameObject, 1);
                }

                if (destoryTime > 0)
                {
                    Destroy(gameObject, destoryTime);
                }
                if (crashEvent != null)
                    crashEvent.Invoke();
                if (onlyHitOnce)
                {
                    gameObject.layer = SRLayers.DontWithWheel.index;
                }
                if (onlyHitOnce)
                {
                    gameObject.layer = SRLayers.DontWithWheel.index;
                }
            }
        }
    }
    public void PlayParticle()
    {
        if (particle != null)
        {
            particle.SetActive(true);
            particle.GetComponent<ParticleSystem>().Play();
        }
    }

    public void PlaySound()
    {
        MasterAudio.PlaySound3DAndForget(hitSound, transform);
    }
}
