/*
 * A mission-node form of the delayed tip. Starting it marks the node active, adds "--Running..."
 * to its name and shows the tip after delayTime with TimeManager.scale at 0. After one unscaled
 * second, a left click completes the node, moves the tip back under this object and restores the
 * scale to 1.
 */
using DG.Tweening;
using UnityEngine;

public class TipNode : MissionNode
{
	public bool readOver;
	public float delayTime = 1;
	public GameObject tip;

	public override void MissionInit ()
	{
		base.MissionInit ();
		tip.SetActive (false);
	}

	public void Start ()
	{
	}

	public override void MissionStart ()
	{
		base.MissionStart ();
		isActive = true;
		name = nodeName + "--Running...";
		Invoke ("ShowTip", delayTime);
	}

	void ShowTip ()
	{
		Debug.Log ("ShowTip");
		tip.transform.parent = transform.root.parent;
		tip.SetActive (true);
		TimeManager.scale = 0;
		DOVirtual.DelayedCall (
			1, () => {
				ReadOver ();
			}, true);
	}

	public override void GetExData ()
	{
		base.GetExData ();
		// Exposes delayTime under the key "delayTime".
		RegisterValue (delayTime, "delayTime");
	}

	void ReadOver ()
	{
		readOver = true;
	}

	// Update is called once per frame
	void Update ()
	{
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
