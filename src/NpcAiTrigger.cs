using UnityEngine;
using TypeSafe;

/// <summary>
/// Reacts to the dinosaur layer but does nothing on entry.
/// </summary>
public class NpcAiTrigger : MonoBehaviour
{


	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}


    public void OnTriggerEnter(Collider collider)
    {

        if (collider.gameObject.layer == (int)SRLayers.dinosaur)
        {

        }
    }
}
