/*
 * Copies the LookAtIk target's starting local position in Start and calls cloneBodyDirection every
 * frame.
 */
using UnityEngine;

public class OrcBodyIkContral : MonoBehaviour
{
	public Transform cloneBodyPos;
	public LookAtIk lookatPos;
	
	public Vector3 oldPos;
	// Use this for initialization
	void Start () {
		oldPos = lookatPos.oldPos;
		
	}

	void Update () {
		
		cloneBodyDirection();
	}
	
	public void cloneBodyDirection()
	{
	}
}
