/*
 * Moves and animates a mission NPC. WalkToTarget stores a route, plays the walk animation and
 * fires the start callback. FixedUpdate then steps toward each point with
 * CharacterController.SimpleMove; after the last point it resets the state and fires the end
 * callback. While faceTarget is set, the NPC turns about the y axis toward
 * CarParkGameRule.single.dinosaur. Voice lines play with probability playAudioRate.
 */
using UnityEngine;
using RootMotion.FinalIK;
using RootMotion.Demos;
public class NPCPersonControl : MonoBehaviour
{
    public PickUpBox pickUpBox;
    public Animator animator;
    [Multiline]
    public string tips = string.Empty;
    public CharacterController characterController;
    public Transform holdPoint;
    public InteractionSystem interactionSystem;

    public NPCPersonState state = NPCPersonState.Idle;
    public float moveSpeed = 1;
    public float playAudioRate = 0.8f;
    public Transform[] walkPoints;
    /// <summary>
    /// Index into walkPoints of the point being walked to. nowWalkTarget would throw once this
    /// equals the array length, but Walk is only reached while walkToTarget is true.
    /// </summary>
    public int nowPoint;
    public bool walkToTarget;
    public bool faceTarget;
    public string walkAnimName = "IdleWalk";
    public string[] helloAudio;
    public string[] byeAudio;
    public string[] idleGuestuerNames;
    public System.Action startWalkEvent;
    public System.Action endWalkEvent;
    public Transform nowWalkTarget
    {
        get
        {
            return walkPoints[nowPoint];
        }
    }

    public string idleGuestuerName
    {
        get
        {
            if (idleGuestuerNames.Length > 0)
            {
                return idleGuestuerNames[Random.Range(0, idleGuestuerNames.Length)];
            }
            Debug.LogError("idleGuestuerName.Lenght==0!!");
            return string.Empty;
        }
    }
    public enum NPCPersonState
    {
        None = 0,
        Idle = 1,
        Walk = 2,
    }
    public FullBodyBipedIK fullBodyBipedIK;
    public void Start()
    {
        InitState();

        PlayAnimation("applause3", 0);

    }
    public void InitState()
    {
        state = NPCPersonState.Idle;
        walkToTarget = false;
    }
    public void WalkToTarget(Transform[] points,System.Action _satrtWalk=null,System.Action _endWalk=null)
    {

        // Replaces any route in progress and restarts from the first point. Callbacks passed to an
        // earlier call are dropped and will not fire.
        state = NPCPersonState.Walk;
        walkPoints = points;
        walkToTarget = true;
        PlayAnimation(walkAnimName, 0.1f);
        nowPoint = 0;
        startWalkEvent=_satrtWalk;
        endWalkEvent=_endWalk;
        if (startWalkEvent!=null) {
            startWalkEvent();
        }
    }
    private void FixedUpdate()
    {
        if (walkToTarget)
        {
            Walk();
        }
        if (faceTarget)
        {
            // When both flags are set, turning runs after the move in the same physics step.
            transform.LookAt(CarParkGameRule.single.dinosaur.transform);
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
        }

    }
    public void Walk()
    {
        // The direction includes the height difference, but SimpleMove ignores the y part of the
        // speed and applies gravity itself.
        Vector3 nextVelcoity = (nowWalkTarget.position - transform.position).normalized;
        characterController.SimpleMove(nextVelcoity * moveSpeed);
        // The NPC arrives within 0.5 units on the XZ plane. Example: a target at (3,0,4) and the
        // NPC at (3.3,1,4.3) are about 0.42 apart, so the point counts as reached.
        if (Vector3.Distance(new Vector3(nowWalkTarget.transform.position.x, 0, nowWalkTarget.transform.position.z), new Vector3(transform.position.x, 0, transform.position.z)) <= 0.5f)
        {
            nowPoint++;
            // Walking stops before endWalkEvent runs, so the callback may safely start a new walk.
            if (nowPoint == walkPoints.Length)
            {
                walkToTarget = false;
                state = NPCPersonState.Idle;
                InitState();
                if (endWalkEvent!=null) {
                    endWalkEvent();
                }
            }


        }

    }
    public void PlayByeAudio()
    {
        // Plays only when a uniform roll falls below playAudioRate, so 0.8 means an 80% chance. A
        // null or empty list plays nothing.
        if (Random.Range(0f, 1f) < playAudioRate && byeAudio != null && byeAudio.Length > 0)
        {
            string sound = byeAudio[Random.Range(0, byeAudio.Length)];
            MasterAudio.PlaySound(sound);
        }
    }
    public void PlayHelloWithRandom()
    {
        if (Random.Range(0f, 1f) < playAudioRate && helloAudio != null && helloAudio.Length > 0)
        {
            string sound = helloAudio[Random.Range(0, helloAudio.Length)];
            MasterAudio.PlaySound(sound);
        }
    }
    public void PlayAnimation(string stateName, float crossFadeTime = 0)
    {
        // A zero or negative fade time switches state instantly.
        if (crossFadeTime <= 0)
        {
            animator.Play(stateName);
        }
        else
        {
            animator.CrossFade(stateName, crossFadeTime);
        }

    }

    public void DisableControl()
    {
        characterController.enabled = false;
    }
    public void EnableControl()
    {
        characterController.enabled = true;
    }

}
