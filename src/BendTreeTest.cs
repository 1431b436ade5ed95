/*
 * Test driver for a character moved by on-screen analog input. Each frame it reads two virtual
 * axes, feeds them to the animator's blend parameters, and turns and moves a CharacterController
 * from them. The horizontal axis steers in proportion to its value once it is past a dead zone.
 * The vertical axis picks one of several fixed speed bands.
 */
using UnityEngine;

public class BendTreeTest : MonoBehaviour {

    public Animator animator;
    public float preTime;
    public float time;
    public bool isStartTime;
    /// <summary>
    /// The last axis readings, refreshed in animatorTest and also read by timeBox.
    /// </summary>
    float VerticalValue;
    float HorizontalValue;


    public CharacterController cc;
    public float timeScale = 100;
    public float rotSpeed = 35;
    public float speed = 20;
    public float speedScale = 1.5f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	    Debug.Log("Update......");
        animatorTest();
    }

    public void animatorTest()
    {
        VerticalValue = CnControls.CnInputManager.GetAxis("VerticalAni");
        HorizontalValue = CnControls.CnInputManager.GetAxis("HorizontalAni");
        print(VerticalValue + "   y");
        print(HorizontalValue + "     x");
        // The 0.1 damp time makes the animator ease toward the new value instead of jumping to it.
        animator.SetFloat("direction", HorizontalValue, 0.1f, Time.deltaTime);
        animator.SetFloat("speed", VerticalValue, 0.1f, Time.deltaTime);

        // Inputs within ±0.1 are a dead zone and leave the rotation unchanged. Both branches use
        // one formula, and the sign of HorizontalValue picks the turn direction: rotSpeed 35,
        // deltaTime 0.02 and input 0.5 turn 0.35 degrees.
        if (HorizontalValue > 0.1f)
        {
            transform.Rotate(Vector3.up, rotSpeed * Time.deltaTime * HorizontalValue);
        }
        else if (HorizontalValue < -0.1f)
        {
            transform.Rotate(Vector3.up, rotSpeed * Time.deltaTime * HorizontalValue);
        }

        if (VerticalValue != 0)
        {
            
            // Speed bands with speed 20 and speedScale 1.5: from 0.2 to 0.6 moves at 20, from 0.6
            // to 1 at 30, 1 or more at 45, and any negative value at 20 backward. Values from 0 up
            // to 0.2 don't move the character.
            if (VerticalValue > 0.2f && VerticalValue < 0.6f)
            {
                cc.SimpleMove(transform.forward * speed * 1);
            }
            else if (VerticalValue >= 0.6f && VerticalValue < 1f)
            {
                cc.SimpleMove(transform.forward * speed * 1*speedScale);
            }
            else if (VerticalValue >= 1f)
            {
                cc.SimpleMove(transform.forward * speed * 1 * speedScale*speedScale);
            }
            else if (VerticalValue < 0)
            {
                cc.SimpleMove(transform.forward * speed * -1);
            }
        }

    }

    public void timeBox()
    {
        // Adds one per call while forward input is above 0.01, and otherwise resets time to zero.
        if (VerticalValue > 0.01)
        {
            time = time + 1;
        }
        else
        {
            time = 0;
        }
    }
}
