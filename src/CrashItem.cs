/*
 * Destructible prop that reacts when a Player or NPC root enters its trigger. Its child
 * rigidbodies stay kinematic until the first hit. On that hit the prop unregisters from the crash
 * manager. A player hit also counts toward the crash target, scatters the pieces with a push from
 * the player's velocity, and schedules camera changes, a cheer and a stunt award.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class CrashItem : CrashItemBase {

    public string itemName="房子_破碎";
    public string hitSound = "Crash_Metal";
    public float forceRate = 100;
    public float DestroyTime = 5;
    public float SlowRate = 0.1f;
	public float DelayTime = 1;
	public float DelayTime2 = 0.2f;
    public float NeedSpeed = 19;

    public bool hasHit = false;

    public float HighRate = 1f;
    public float HighRate2 = 0.3f;
    public bool playSoundOnlyOneTime = false;
    public bool onlyWithPlayer = false;
    public Rigidbody[] meshRigids;
    public Rigidbody player;
	public float DamageRate;
    public GameObject arrow,particle;
    [ContextMenu("GetRigids")]
    public void GetRigids()
    {
        meshRigids = GetComponentsInChildren<Rigidbody>();
    }

    /// <summary>
    /// The pieces are held kinematic so they stay in place until OnCrash releases them. An empty
    /// array is first filled from the children.
    /// </summary>
    void Awake()
    {
        if (meshRigids.Length == 0)
            GetRigids();
        for (int i = 0; i <= meshRigids.Length - 1; i++)
        {
            meshRigids[i].isKinematic = true;
        }
    }
	// Use this for initialization
	void Start () {
        base.Init();
	}

	void OnTriggerEnter(Collider other)
	{
        if (other.transform.root.tag == "Player" || other.transform.root.tag == "NPC")
        {
            // With playSoundOnlyOneTime false, the sound plays on every entry, even after the
            // first hit. With it true, only the first hit plays it.
            if (!playSoundOnlyOneTime)
                PlaySound();

            if (!hasHit)
            {
                if (playSoundOnlyOneTime)
                    PlaySound();
                hasHit=true;

                if (other.transform.root.tag == "Player")
                {
                    Debug.Log("<color=yellow>"+itemName + " +1" +"</color>");                  
                    // Only an item whose itemName equals the rule's target name counts toward
                    // NowCrashItemNum.
                    if (itemName == CarParkGameRule.single.CrashTargetName)
                    {
                        CarParkGameRule.single.NowCrashItemNum++;
                        CarParkGameRule.single.itemlist2.Remove(GetComponent<Item_Name>());
                    }
                    PlayerEnterDeal(other);
                }
                // An NPC hit also unregisters the item, but its pieces stay kinematic and the
                // object stays in place.
                On_Destroy();
            }
        }
	}

    public void PlayerEnterDeal(Collider other)
    {
        // The rigidbody on the entering root supplies the velocity that OnCrash uses for the push,
        // so it must be set before OnCrash runs.
        player = other.transform.root.gameObject.GetComponent<Rigidbody>();
        OnCrash();
        CarParkGameRule.single.dinosourMachineCon.PlayHeat();

		// The BoostTime view comes after DelayTime2 seconds, and the cheer, camera restore and
		// stunt follow DelayTime later. With the defaults that is 0.2 s and 1.2 s, and the second
		// call runs on unscaled time.
		DOVirtual.DelayedCall(DelayTime2,()=>
		{
		CarParkGameRule.single.followCamera.ChangeCameraByName("BoostTime",true);
		});

		DOVirtual.DelayedCall(DelayTime+DelayTime2,()=>
		{
			MasterAudio.PlaySound("Cheer");
			CarParkGameRule.single.ChangeCameraBack();
            StuntDetector.single.AddStunts(itemName,gameObject,1);
		},true);
    }

    public void OnCrash()
    {
        arrow.gameObject.SetActive(false);
        for (int i = 0; i <= meshRigids.Length - 1; i++)
        {
            // Loose pieces go to the Build layer, and OnSpeedOff returns them to Default.
            meshRigids[i].gameObject.layer = TypeSafe.SRLayers.Build.index;
            meshRigids[i].isKinematic = false;
            // The push is the player's velocity times forceRate. For example, 20 units/s forward
            // at rate 100 gives a force of 2000 forward.
            meshRigids[i].AddForce(player.velocity * forceRate);
            // Unparenting lets each piece live for its own DestroyTime seconds after this object
            // is destroyed, 3 seconds from now.
            meshRigids[i].transform.parent = null;        
            Destroy(meshRigids[i].gameObject, DestroyTime);
        }

        if (particle != null)
        {
            GameObject.Instantiate(particle, transform.position, transform.rotation);
        }
        GameObject.Destroy(gameObject,3);
    }

    /// <summary>
    /// Freezes the pieces and moves them back to the Default layer, undoing the physics part of
    /// OnCrash.
    /// </summary>
    public void OnSpeedOff()
    {
        for (int i = 0; i <= meshRigids.Length - 1; i++)
        {
            meshRigids[i].gameObject.layer = TypeSafe.SRLayers.Default.index;
            meshRigids[i].isKinematic = true;
        }
    }

    public void PlaySound()
    {
        MasterAudio.PlaySound3DAndForget(hitSound, transform);
    }
}
