/*
 * Swaps this object for a copy of reobj under the same parent and hides the original. Depending on
 * the parent's name, the copy gets a timed removal and a random upward throw with spin.
 */
using UnityEngine;

public class RelevanceRuin : MonoBehaviour {

	public GameObject reobj;
	Rigidbody rigi;
	// Use this for initialization
	void Start () 
    {
	
	}

	public void Replace()
	{
		GameObject copy = Instantiate(reobj, transform.position, transform.rotation );
		copy.transform.parent = gameObject.transform.parent;
		gameObject.SetActive(false);
        // Copies under these parent names are destroyed after 5 seconds, while all other copies
        // stay.
        if (copy.transform.parent.name == "house" || copy.transform.parent.name == "Container" || copy.transform.parent.name == "Water_Tower" || copy.transform.parent.name== "SandBag" || copy.transform.parent.name== "Oildrum" || copy.transform.parent.name== "Wheel" || copy.transform.parent.name== "Box")
        {
            Destroy(copy, 5);
        }

        // These parents need a Rigidbody on the copy.
        if (copy.transform.parent.name == "SandBag"|| copy.transform.parent.name == "Wheel")
		{
			rigi=copy.GetComponent<Rigidbody>();
			// Integer ranges exclude their max: the upward impulse is 15 to 29, and the torque is
			// 250 to 499 on each axis.
			rigi.AddForce(new Vector3(Random.Range(0,0), Random.Range(15,30), Random.Range(0,0)),ForceMode.Impulse);
			rigi.maxAngularVelocity = 100;
			rigi.drag = 0.6f;
			rigi.AddTorque (new Vector3(Random.Range(250,500), Random.Range(250,500), Random.Range(250,500)),ForceMode.Impulse);
		}
	}
}
