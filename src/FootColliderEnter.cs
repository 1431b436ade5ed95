using UnityEngine;

/// <summary>
/// Stores a reference to its own GameObject; the collision handler is empty.
/// </summary>
public class FootColliderEnter : MonoBehaviour {
public bool hasHit = false;
public GameObject target;
	// Use this for initialization
	void Start ()
	{
		target =gameObject;
	}

 	

	public void OnCollisionEnter()
	{

 
	}
	// Update is called once per frame
	void Update () {
	
	}
}
