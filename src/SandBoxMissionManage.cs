/*
 * Component with empty Start and Update, so it does nothing.
 */
using UnityEngine;

public class SandBoxMissionManage : MonoBehaviour
{

	void Start ()
    {


	}
	
	void Update ()
    {
	
	}
}
