using UnityEngine;
using TypeSafe;

/// <summary>
/// Plays a footstep sound from the ground under the dinosaur.
/// </summary>
public class DinosaurFootSound : MonoBehaviour {

    public bool state;

	// Use this for initialization
	void Start () {
	
	}
	
    

    public void playFootSound()
    {
        Ray ray = new Ray(transform.position, -Vector3.up);
        RaycastHit hit;
        // Casts 10 units straight down; with no hit no sound plays.
        if (Physics.Raycast(ray, out hit, 10.0f))
        {
            // On the Ground layer the sound depends on the scene; every other layer uses footSound.
            if (hit.transform.gameObject.layer == (int)SRLayers.Ground)
            {
                if (Main.Sington().GetUserData().nowScene == "scene2")
                {
					  MasterAudio.PlaySound("footSound");
                }
                else

                {
					  MasterAudio.PlaySound("FootSnow");
                }

            }
            else
            {
				  MasterAudio.PlaySound("footSound");
            }

        }
    }
}
