/*
 * Draws its volume as a colored cube in the editor and calls
 * CarParkGameRule.single.ShowOutSideOver whenever a dinosaur-layer collider enters or leaves its
 * trigger.
 */
using UnityEngine;
using TypeSafe;

public class DeadZone : MonoBehaviour
{
	public Color color;

	void OnDrawGizmos ()
	{
		Gizmos.color = color;
		Gizmos.DrawCube (transform.position, transform.localScale);
	}

	void OnTriggerExit (Collider other)
	{
		if (other.gameObject.layer == (int)SRLayers.dinosaur) {
			CarParkGameRule.single.ShowOutSideOver ();
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.layer == (int)SRLayers.dinosaur) {
			CarParkGameRule.single.ShowOutSideOver ();
		}
	}
}
