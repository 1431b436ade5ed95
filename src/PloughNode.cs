/*
 * Runs a ploughing mission node. Init hides the view and map marker. Start switches to the plough
 * percentage display, shows both and adds this transform to the main targets. While active, each
 * frame refreshes the percentage from plantationLevelMission. Once it passes 99, the node removes
 * the target and switches back to the map.
 */
using System.Collections.Generic;
using UnityEngine;

public class PloughNode : MissionNode
{
	public GameObject view;
	public GameObject mapPoint;
	public PlantationLevelMission plantationLevelMission;
	float missionPesent = 99;

	// Use this for initialization
	void Start ()
	{
		MissionInit ();
	}

	public override void MissionInit ()
	{
		base.MissionInit ();
		view.SetActive (false);
		mapPoint.SetActive (false);
	}

	public override void MissionStart ()
	{
		base.MissionStart ();
		CarParkGameRule.single.ChangeToPloughPesent ();
		view.SetActive (true);
		mapPoint.SetActive (true);
		CarParkGameRule.single.ingameMission.mainTarget.Add (transform);
	}

	public override void GetExData ()
	{
		base.GetExData ();
	}

	void Update ()
	{
		if (isActive) {
			CarParkGameRule.single.FreshPloughPessent (plantationLevelMission);
			// The test is strictly greater, so a value of exactly 99 does not complete.
			if (plantationLevelMission.missionOffsetFinishPercent > missionPesent) {
				MissionComplete ();
			}
		}
	}

	public override void MissionComplete ()
	{
		CarParkGameRule.single.ingameMission.mainTarget.Remove (transform);
		CarParkGameRule.single.ChangeToMap ();
		mapPoint.SetActive (false);
		base.MissionComplete ();
	}
}
