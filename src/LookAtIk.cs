/*
 * Drives a look target. While allowed, randomLook shifts it along local z and shifts it back after
 * a random pause. lookNPC detaches it to an NPC's position, then returns it to its start.
 */
using DG.Tweening;
using UnityEngine;

public class LookAtIk : MonoBehaviour
{
	public Vector3 oldPos;
	public Transform parentOld;

	public float roteLook;

	public bool isGoRandomLook = true;
	public float rdNum = 2;
	// Use this for initialization
	void Start ()
	{
		oldPos = transform.localPosition;
		parentOld = transform.parent;
	}

	public void randomLook()
	{
		if (isGoRandomLook)
		{
			rdNum = Random.Range(0, 30);
			// Integer Range gives 0..29, so 3 in 30 calls start a drift of -5..4 units over 2..4
			// s.
			if (rdNum % 10 == 0)
			{
				roteLook = Random.Range(-5, 5);
				transform.DOBlendableLocalMoveBy(new Vector3(0, 0, roteLook), Random.Range(2, 5)).OnComplete(() =>
				{
					Invoke("backLook", Random.Range(0.5f, 5.0f));
				});
				isGoRandomLook = false;
			}
		}
	}

	public void lookNPC(Vector3 npcPos)
	{
		// Random looking comes back after the look, unless a drift was pending: its backLook brings it back.
		bool goRandomLook = isGoRandomLook;
		isGoRandomLook = false;
		transform.parent = null;
		transform.DOMove(new Vector3(npcPos.x, transform.position.y - 1f, npcPos.z), 2f).OnComplete(() =>
		{
			// The target stays at the NPC for 2 s before it is reparented and moved back.
			DOVirtual.DelayedCall(2f, () =>
			{
				transform.parent = parentOld;
				transform.DOLocalMove(oldPos, 2f).OnComplete(() =>
				{
					if (goRandomLook)
					{
						isGoRandomLook = true;
					}
				});
			});
		});
	}


	public void backLook()
	{
		transform.DOBlendableLocalMoveBy(new Vector3(0, 0, -roteLook), Random.Range(2, 5)).OnComplete(() =>
		{
			isGoRandomLook = true;
		});
	}
}
