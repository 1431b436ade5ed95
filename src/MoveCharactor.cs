/*
 * Drives a character from input each physics step, choosing one action by priority: strafe right
 * or left, run forward, walk back at 80% speed, fire, or idle. Each action cross-fades its own
 * animation. Firing spawns a TripleFire effect under the tripleFire anchor once and reuses it
 * afterwards. Mouse X then turns the character about the up axis, whichever action ran.
 */
using UnityEngine;

public class MoveCharactor : MonoBehaviour {
    private CharacterController cc;
    public Animation  ani;
    public float xspeed = 1f;
    public float rotateSpeed = 1f;
    public GameObject tripleFire;
    private GameObject tripleFireInstance;
    // Use this for initialization
    void Start () {
        cc = GetComponent<CharacterController>();
        ani = GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void FixedUpdate() {
        if (Input.GetAxis("Horizontal") > 0.1)
        {
            // SimpleMove takes a velocity per second and applies gravity, so xspeed is measured in
            // units per second.
            cc.SimpleMove(xspeed * transform.TransformDirection(Vector3.right));
            ani.CrossFade("strafeRight");
        }
        else if (Input.GetAxis("Horizontal") < -0.1)
        {
            cc.SimpleMove(xspeed * transform.TransformDirection(Vector3.left));
            ani.CrossFade("strafeLeft");
        }
        else if (Input.GetAxis("Vertical") > 0.01)
        {
            ani.CrossFade("run");
            Vector3 direction = transform.TransformDirection(Vector3.forward);
            print(direction.ToString());
            ani.CrossFade("run");
            cc.SimpleMove(xspeed * direction);
        }
        else if (Input.GetAxis("Vertical") < -0.01)
        {
            Vector3 direction = transform.TransformDirection(Vector3.back);
            ani.CrossFade("moveBackward");
            cc.SimpleMove(xspeed * 0.8f * direction);
        }
        else if (Input.GetAxis("Fire1") > 0.001f)
        {
            // The effect is only created on the first fire frame and kept afterwards; later fire
            // frames just replay the animation.
            if (tripleFireInstance== null)
            {
                tripleFireInstance = (GameObject)Instantiate(Resources.Load("TripleFire"));
                tripleFireInstance.transform.parent = tripleFire.transform;
                tripleFireInstance.transform.localPosition = Vector3.zero;
                tripleFireInstance.transform.localEulerAngles = Vector3.zero;
            }
            ani.CrossFade("multiShot");
        }
        else {
            ani.CrossFade("idle");
        }

        if (Input.GetAxis("Mouse X") != 0)
        {
            // Because of the else-if chain, strafing takes priority over running, so holding both
            // keys only strafes; turning is checked separately and always applies.
            transform.Rotate(Vector3.up, Input.GetAxis("Mouse X") * rotateSpeed * Time.deltaTime);
        }
    }
}
