/*
 * Switches the follow camera tagged LanvozaCamera to the view named in cameraName while a player's
 * root object is inside this trigger, and to another view on exit.
 */
using UnityEngine;

public class CameraTriggrt : MonoBehaviour {
	SmoothFollow followCamera;

	public string cameraName = "Cam2";
	string oldCameraName = "Dinosaur_BackFar";
	// Use this for initialization
	void Start () {
		followCamera = GameObject.FindGameObjectWithTag("LanvozaCamera").GetComponent<SmoothFollow>();
	}


    void OnTriggerExit(Collider other)
    {
        // Exit always goes to the fixed view in oldCameraName, not to whichever view was live
        // before the player entered.
        if (other.transform.root.tag == "Player")
        {
            followCamera.ChangeCameraByName(oldCameraName, true);
        }
    }


	void OnTriggerEnter(Collider other)
	{
		if(other.transform.root.tag=="Player")
		{
			followCamera.ChangeCameraByName(cameraName,true);
		}
	}
}
