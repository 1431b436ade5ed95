/*
 * Draws a red 0.5 by 0.2 by 0.5 editor gizmo box at this object's position.
 */
using UnityEngine;

public class MissionViewHelper : MonoBehaviour
{
	void OnDrawGizmos()
	{
		Gizmos.color = Color.red;
		Gizmos.DrawCube(this.transform.position, new Vector3(0.5f, 0.2f, 0.5f));
	}
}
