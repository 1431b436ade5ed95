/*
 * Each frame copies the target's world X rotation into this object's local X and zeroes local Y
 * and Z.
 */
using UnityEngine;

public class RotateFollow : MonoBehaviour
{
	public Transform target;

	void Start ()
	{
	}

	void Update ()
	{
		transform.localEulerAngles = new Vector3 (target.eulerAngles.x, 0, 0);
	}
}
