/*
 * Adds no behavior: every override only calls the MissionNode base.
 */
using UnityEngine;

public class NoUseNode : MissionNode {

	public override void MissionInit ()
	{
		base.MissionInit ();
	}

	public override void MissionStart ()
	{
		base.MissionStart ();
	}

	public override void MissionComplete ()
	{
		base.MissionComplete ();
	}
}
