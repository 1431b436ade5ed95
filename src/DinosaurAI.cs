/*
 * Makes a character run toward the car's dinosaur position. Start looks up that transform and
 * enables movement after 0.6 seconds. From then on, each frame drives the animator speed to 1 and
 * moves the controller forward.
 */
using UnityEngine;

public class DinosaurAI : MonoBehaviour {


    public CharacterController cc;
    public Animator animator;
    public float speed = 5;
    Transform dinosaurPos;
    public bool isStart;


	// Use this for initialization
	void Start () {
        dinosaurPos = CarParkGameRule.single.userCar.GetComponent<DinosaurCarContral>().DinosaurPosition;
        Invoke("getStart", 0.6f);
    }
	
	// Update is called once per frame
	void Update () {
	    if (isStart)
	    {
	        animator.SetFloat("speed", 1, 0.1f, Time.deltaTime);
	        // It re-aims only while farther than 4 units away, so close in it keeps its last
	        // heading instead of turning on the spot.
	        if (Vector3.Distance(this.transform.position, dinosaurPos.position) > 4)
	        {
	            this.transform.LookAt(dinosaurPos);
	        }
	        cc.SimpleMove(this.transform.forward*speed);
	    }
        

    }

    /// <summary>
    /// starts this instance.
    /// </summary>
    public void getStart()
    {
        isStart = true;
        
    }
    
}
