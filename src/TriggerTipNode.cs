/*
 * Works like TipNode, except the tip is scheduled only if areaTrigger's hitCount is above zero.
 * That check runs once, on this component's first Update. Completing by click after the one-second
 * unlock hides the tip and restores the time scale.
 */
using DG.Tweening;
using UnityEngine;

public class TriggerTipNode : MissionNode
{
	public ParkTriger areaTrigger;
	public bool readOver;
	public float delayTime = 1;
	public GameObject tip;
	public bool DoOnce = true;

	public override void MissionInit ()
	{
		base.MissionInit ();
		tip.SetActive (false);
	}

	public override void MissionStart ()
	{
		base.MissionStart ();
		isActive = true;
		name = nodeName + "--Running...";
	}

	void ShowTip ()
	{
		tip.transform.parent = transform.root.parent;
		tip.SetActive (true);
		TimeManager.scale = 0;
		DOVirtual.DelayedCall (
			1, () => {
				ReadOver ();
			}, true);
	}

	void ReadOver ()
	{
		readOver = true;
	}

	// Update is called once per frame
	void Update ()
	{
		// DoOnce is cleared whether or not the check passes, and the check does not wait for
		// MissionStart.
		if (DoOnce) {
			DoOnce = false;
			if (areaTrigger.hitCount > 0) {
				Invoke ("ShowTip", delayTime);
			}
		}
		if (readOver) {
			if (Input.GetMouseButtonDown (0)) {
				MissionComplete ();
				readOver = false;
			}
		}
	}

	public override void MissionComplete ()
	{
		tip.SetActive (false);
		tip.transform.parent = transform;
		TimeManager.scale = 1;
		base.MissionComplete ();
	}
}
