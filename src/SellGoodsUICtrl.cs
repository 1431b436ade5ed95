/*
 * Handles the purchase of one goods object for a SellGoodMission. If the goods stay out of
 * goodTriger for more than 2 seconds in a row, it posts ParkComplete and destroys the goods and
 * itself. OnBuy hides the prompt, makes the goods' colliders triggers and the body kinematic, then
 * tweens the goods through a midpoint to mission.getTarget. BuyOver then destroys the goods, posts
 * SellOK and marks the sale.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class SellGoodsUICtrl : MonoBehaviour
{
	public GoodTriger goodTriger;
	public GameObject goods;
	public SellGoodMission mission;
	public int money;
	public GameObject tip;
	public GameObject arrows;

	float outTime;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	if(!goodTriger.IsInList(goods))
		{
			outTime += Time.deltaTime;
			if (outTime > 2) {
			NotificationCenter.DefaultCenter.PostNotification (mission, "ParkComplete");
				Destroy (goods);
				Destroy (gameObject);
			}
		}
		else
		{
			outTime = 0;
		}
	}

	public void OnBuy ()
	{
		tip.SetActive (false);
		arrows.SetActive (false);
		GetComponent<Image> ().enabled = false;
		Collider[] colliders = goods.GetComponentsInChildren<Collider> ();
		for (int i = 0; i < colliders.Length; i++) {
		colliders [i].isTrigger = true;
		}
		goods.GetComponent<Rigidbody> ().isKinematic = true;
		// The midpoint is raised by half the z distance to form an arc; goods at z 0 and a target
		// at z 4 lift it by 2.
		Vector3 middlePos = new Vector3 ((goods.transform.position.x + mission.getTarget.position.x) / 2, (goods.transform.position.y + mission.getTarget.position.y) / 2 + Mathf.Abs (goods.transform.position.z - mission.getTarget.position.z) * 0.5f, (goods.transform.position.z + mission.getTarget.position.z) / 2);
		goods.transform.DOMove (middlePos, 0.3f).SetEase (Ease.Linear).OnComplete (sendGoodStage2);
		goods.transform.DORotate (Vector3.zero, 0.5f);
		MasterAudio.PlaySound ("GetGood");
	}

	public void sendGoodStage2 ()
	{
		goods.transform.DOMove (mission.getTarget.position, 0.2f).SetEase (Ease.Linear).OnComplete (BuyOver);
	}

	public void BuyOver ()
	{
		Destroy (goods);
		NotificationCenter.DefaultCenter.PostNotification (this, "SellOK");
		mission.SetGetGood ();
	}
}
