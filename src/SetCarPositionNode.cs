/*
 * Starts itself. After a 0.1 s delay it moves the player's car to this node's position and
 * rotation, then completes at once; init hides the view.
 */
using UnityEngine;

public class SetCarPositionNode : MissionNode
{
	public GameObject view;

	// Use this for initialization
	void Start ()
	{
		MissionInit ();
		MissionStart ();
	}

	public override void MissionInit ()
	{
		view.SetActive (false);
		base.MissionInit ();
	}

	public override void MissionStart ()
	{
		base.MissionStart ();
		Invoke ("SetCarPosition", 0.1f);
	}

	public override void GetExData ()
	{
		base.GetExData ();
	}

	void SetCarPosition ()
	{
		Transform userCar = CarParkGameRule.single.userCar.transform;
		userCar.position = transform.position;
		userCar.eulerAngles = transform.eulerAngles;

		MissionComplete ();
	}

	public override void MissionComplete ()
	{
		base.MissionComplete ();
	}
}
