/*
 * Posts a "MissionComplete" notification when started; its other overrides only call the base.
 */
using UnityEngine;

public class SuccessNode : MissionNode {

	public override void MissionInit ()
	{
		base.MissionInit ();
	}

	public override void MissionStart ()
	{
		base.MissionStart ();
		NotificationCenter.DefaultCenter.PostNotification (this, "MissionComplete");
	}

	public override void MissionComplete ()
	{
		base.MissionComplete ();
	}
}
