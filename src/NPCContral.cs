/*
 * Drives an NPC that greets the dinosaur and hands over food. It listens for the isSayHelloIK and
 * noSayHelloIK notifications to cheer, play a sound and look at the dinosaur. grabFood plays a
 * two-hand grab and records the food; setGrabFootIK pins both hands to their targets and starts
 * the walk. Update moves the NPC until it reaches the target on the ground plane, then
 * getAnimationStand runs a black-screen transition that destroys the NPC and completes the food's
 * position node.
 */
using UnityEngine;
using System;

public class NPCContral : MonoBehaviour
{

    public Animator animator;
    public CharacterController cc;
    public float distance;
    /// <summary>
    /// Update scales this by a further 0.1 before SimpleMove, so 0.01 moves at 0.001 units per
    /// second.
    /// </summary>
    public float speed = 0.01f;
    public Vector3 vec;
    public bool iswalk;
    /// <summary>
    /// The walk target, set by grabFood and read by Update and completeNode.
    /// </summary>
    public GameObject dis;
    public bool grabFoodIK;
    public bool sayHelloIK;
    public Transform leftHandPos;
    public Transform rightHandPos;
    public GameObject foodPositon;
    public FoodInfo randomFood;
    public MaleRandomSound maleSounds;

    // Use this for initialization
    void Start()
    {
        // The notification names match the handler methods below.
        NotificationCenter.DefaultCenter.AddObserver(this, "isSayHelloIK");
        NotificationCenter.DefaultCenter.AddObserver(this, "noSayHelloIK");
    }

    // Update is called once per frame
    void Update()
    {
        if (iswalk)
        {
            // Recomputed every frame so the direction follows the target if it moves.
            vec = (dis.transform.position - this.transform.position).normalized;
            cc.SimpleMove(vec * speed * 0.1f);
            // Y is zeroed so the 0.1 arrival check ignores differences in height.
            if (Vector3.Distance(new Vector3(dis.transform.position.x, 0, dis.transform.position.z), new Vector3(this.transform.position.x, 0, this.transform.position.z)) <= 0.1f)
            {
                iswalk = false;
                // Walking stops on arrival, and getAnimationStand starts the fade sequence.
                getAnimationStand();
            }
        }

    }

    /// <summary>
    /// Says the hello.
    /// </summary>
    public void sayHello()
    {

    }

    /// <summary>
    /// Sets the grab foot I.
    /// </summary>
    [ContextMenu("setGrabFootIK")]
    public void setGrabFootIK()
    {
        grabFoodIK = true;
        // The walk heads for dis, so grabFood must have set it first.
        this.sendFood(dis.gameObject);
    }


    /// <summary>
    /// Grabs the food.
    /// </summary>
    /// <param name="food">Food.</param>
    public void grabFood(GameObject food)
    {
        dis = food;
        if (sayHelloIK)
        {
            // The greeting look-at is dropped before the grab animation starts.
            noSayHelloIK();
        }
        animator.CrossFade("Giant2HandGrab", 0.1f);

    }

    /// <summary>
    ///set food positon
    /// </summary>
    public void setFoodPos()
    {

        // Parents the food to the carry point so that it moves with the NPC.
        randomFood.food.transform.SetParent(foodPositon.transform);
    }

    /// <summary>
    /// Raises the animator I K event.
    /// </summary>
    public void OnAnimatorIK()
    {
        // Unity calls OnAnimatorIK only for layers that have IK Pass enabled.
        if (grabFoodIK)
        {
            if (animator)
            {
                animator.SetIKPositionWeight(AvatarIKGoal.LeftHand, 1f);
                animator.SetIKPositionWeight(AvatarIKGoal.RightHand, 1f);
                animator.SetIKPosition(AvatarIKGoal.LeftHand, leftHandPos.position);
                animator.SetIKRotation(AvatarIKGoal.LeftHand, leftHandPos.rotation);
                animator.SetIKPosition(AvatarIKGoal.RightHand, rightHandPos.position);
                animator.SetIKRotation(AvatarIKGoal.RightHand, rightHandPos.rotation);
            }
        }

        if (sayHelloIK)
        {
            // Full weight for the overall, body, head, eyes and clamp values of the look-at.
            animator.SetLookAtWeight(1, 1, 1, 1, 1);
            animator.SetLookAtPosition(CarParkGameRule.single.dinosaur.transform.position);
        }
    }

    public void isSayHelloIK()
    {
        sayHelloIK = true;
        animator.CrossFade("IdleCheer", 0.1f);
        maleSounds.randomPlaySound();
    }

    public void noSayHelloIK()
    {
        sayHelloIK = false;
    }

    /// <summary>
    /// Sends the food.
    /// </summary>
    public void sendFood(GameObject position)
    {
        animator.CrossFade("IdleWalk", 0.1f);
        iswalk = true;
    }

    public void getAnimationStand()
    {
        animator.CrossFade("IdleStand 0", 0.1f);

        // Earlier callbacks are cleared first so only this NPC's handlers run: clearNPC while the
        // screen is black and completeNode once it clears.
        GameObject.FindGameObjectWithTag("BlackCanvas").GetComponent<BlackCanvas>().clearActions();
        GameObject.FindGameObjectWithTag("BlackCanvas").GetComponent<BlackCanvas>().startaction1 += clearNPC;
        GameObject.FindGameObjectWithTag("BlackCanvas").GetComponent<BlackCanvas>().endaction += completeNode;
        GameObject.FindGameObjectWithTag("BlackCanvas").GetComponent<BlackCanvas>().startBlack();
        
    }

    /// <summary>
    /// clears the NPC.
    /// </summary>
    public void clearNPC()
    {
        Destroy(this.gameObject);
      
    }

    /// <summary>
    /// completes the node.
    /// </summary>
    public void completeNode()
    {
        CarParkGameRule.single.dinosaur.GetComponent<DinosaursContral>().canContral = true;
        // Expects the food object to sit under a parent that carries a FoodPositionNode.
        dis.transform.parent.GetComponent<FoodPositionNode>().MissionComplete();
    }

    public void playNPCWalkAni(GameObject target)
    {
        while (true)
        {
            vec = (target.transform.position - this.transform.position).normalized;
            cc.SimpleMove(vec * speed);
            // On the ground plane, as in Update: SimpleMove does not climb to a target's height.
            if (Vector3.Distance(new Vector3(target.transform.position.x, 0, target.transform.position.z), new Vector3(this.transform.position.x, 0, this.transform.position.z)) <= 0.1f)
            {
                break;
            }
        }
    }
}
