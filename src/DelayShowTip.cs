/*
 * Hides a tip at start and shows it after delayTime seconds with TimeManager.scale set to 0. One
 * unscaled second later, a left click hides it and restores the scale to 1.
 */
using DG.Tweening;
using UnityEngine;

public class DelayShowTip : MonoBehaviour
{
	public bool readOver;
	public float delayTime = 1;
	public GameObject tip;

	public void Start ()
	{
		tip.SetActive (false);
		Invoke ("ShowTip", delayTime);
	}

	void ShowTip ()
	{
		// While shown, the tip hangs under the root's parent, outside this hierarchy;
		// MissionComplete moves it back under this object.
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
		if (readOver) {
			if (Input.GetMouseButtonDown (0)) {
				MissionComplete ();
				readOver = false;
			}
		}
	}

	public void MissionComplete ()
	{
		tip.SetActive (false);
		tip.transform.parent = transform;
		TimeManager.scale = 1;
	}
}
