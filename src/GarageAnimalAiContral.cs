/*
 * Switches an animal between idling and wandering at random intervals. Both timers start at 0, so
 * the first Update calls ChangeState straight away. ChangeState rolls 0 to 9 and picks idle when
 * the roll is below idleWeight, so 6 gives 60% idle. Idle shows the idle object and disables the
 * wander, locomotion and vehicle components; walking does the reverse. Either way, a new duration
 * of 10 to 29 s is drawn.
 */
using UnityEngine;

public class GarageAnimalAiContral : MonoBehaviour {
    public GameObject idleState;
    public float walkTime;
    public float idleTime;
    public bool isIdleState = false;
    public bool isWalkState = false;
    public float idleWeight = 6;
	// Use this for initialization
	void Start () {
        walkTime = 0;
        idleTime = 0;
	}
	
	// Update is called once per frame
	void Update () {
        if (isIdleState)
        {
            // Only the timer of the current state counts down; this class branches on isIdleState
            // alone.
            idleTime -= Time.deltaTime;
            if (idleTime <= 0) {
                ChangeState();
            }

        }
        else {
            walkTime -= Time.deltaTime;
            if (walkTime <= 0)
            {
                ChangeState();
            }
        }
	}

    public void ChangeState() {
        int roll = Random.Range(0,10);
        if (roll < idleWeight)
        {
            isIdleState = true;
            isWalkState = false;
            idleState.SetActive(true);
            isWalk(false);
            idleTime = getRdTime();
        }
        else {
            isIdleState = false;
            isWalkState = true;
            idleState.SetActive(false);
            isWalk(true);
            walkTime = getRdTime();
        }
    }

    public void isWalk(bool walk) {
        if (walk)
        {
            // Each of these components must be on this object, because GetComponent results are
            // used without a null check.
            this.GetComponent<SteeringForWander>().enabled = true;
            this.GetComponent<AILocomotion>().enabled = true;
            this.GetComponent<Vehicle>().enabled = true;
        }
        else {
            this.GetComponent<SteeringForWander>().enabled = false;
            this.GetComponent<AILocomotion>().enabled = false;
            this.GetComponent<Vehicle>().enabled = false;
        }
    }

    public float getRdTime() {
        // Int bounds give whole seconds from 10 to 29; the upper bound is excluded.
        return UnityEngine.Random.Range(10, 30);
    }

}
