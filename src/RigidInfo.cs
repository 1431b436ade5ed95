using UnityEngine;

/// <summary>
/// Writes this Rigidbody's velocity to the log every frame.
/// </summary>
public class RigidInfo : MonoBehaviour {
	public Rigidbody rigi;
	[Multiline]
	public string info;
	// Use this for initialization
	void Start ()
	{
		rigi = GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!rigi)return;
		ShowInfo();
	}

	public void ShowInfo()
	{
		info = "velocity:"+rigi.velocity+" \n angularVelocity:"+rigi.angularVelocity;
		Debug.Log(info);
	}
}
