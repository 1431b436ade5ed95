using UnityEngine;

/// <summary>
/// Only holds an object reference in the inspector.
/// </summary>
public class test : MonoBehaviour
{
	public GameObject obj;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
