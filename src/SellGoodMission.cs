/*
 * Runs one customer stop in a selling level. Start picks a random customer model and skin, shows
 * the wanted good's icon, grounds the customer and loads the good's data. When a ParkCube enters,
 * the customer faces it until parkTriger reports parked; then the stop posts ParkComplete and
 * moves to step 1. SetGetGood or SetNoGetGood ends the stop, and the object turns off when that
 * ParkCube leaves.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class SellGoodMission : MonoBehaviour
{
	public int step;
	/// <summary>
	/// good is 1-based: Start builds the key "good" + good and the icon flist[good - 1], so good =
	/// 3 uses "good3" and flist[2].
	/// </summary>
	[Header ("需求蔬果 填1-10:")]
	public int good = 1;
	public bool isOver;
	public string goodName = string.Empty;
	public ParticleSystem geteffect;

	public GameObject[] peopleList;
	public GameObject people;
	public Transform getTarget;

	public Texture[] skins;
	public Sprite[] flist;
	public Sprite happyFaceSprite;
	public Sprite sadFaceSprite;
	private GameObject cartarget;

	public Image peopleThink;
	public EasyParkTrigger parkTriger;

	public GameDataEditor.GDEGoodInfoData data;

	void Start () {

		goodName = "good" + good;
		people = peopleList [Random.Range (0, peopleList.Length)];
		people.SetActive (true);
		people.GetComponentInChildren<SkinnedMeshRenderer> ().material.SetTexture ("_MainTex", skins [Random.Range (0, skins.Length)]);
		peopleThink.sprite = flist [good-1];
		FixTargetToGround (people.transform);
		GameDataEditor.DictionaryExtensions.TryGetCustom(
			Main.Sington ().GetGameDate(),
			goodName,
			out data
		);
	}

	public void FixTargetToGround (Transform fixTarget)
	{
		RaycastHit hit;
		// Casts down from 5 units above along the object's up axis, up to 1000 units, against the
		// Ground mask. On a hit the object moves to the point and aligns to the normal; on a miss
		// it stays put.
		if (Physics.Raycast (fixTarget.position + fixTarget.up * 5, -fixTarget.up, out hit, 1000, SRLayerMask.Ground)) {
			fixTarget.up = hit.normal;
			fixTarget.position = hit.point;
		}
	}

	void Update () { 

		if (step == 0) {
			if (cartarget) {
				people.transform.LookAt (cartarget.transform);
				// Keeps only the yaw, so the customer turns toward the car without tilting.
				people.transform.localEulerAngles = new Vector3 (0, people.transform.localEulerAngles.y, 0);
				if (parkTriger.parkOk) {
					parkTriger.gameObject.SetActive (false);
					people.GetComponent<Animator> ().SetTrigger ("Wait");
					NotificationCenter.DefaultCenter.PostNotification (this, "ParkComplete");
					step = 1;
				}
			}
		}
	}

	public void SetGetGood ()
	{
		peopleThink.sprite = happyFaceSprite;
		peopleThink.SetNativeSize ();
		geteffect.Play ();
		people.GetComponent<Animator> ().SetTrigger ("GetGood");
		isOver = true;
		MasterAudio.PlaySound ("Good_bye");
		MasterAudio.PlaySound ("Buy");
	}

	public void SetNoGetGood ()
	{
		peopleThink.sprite = sadFaceSprite;
		peopleThink.SetNativeSize ();
		people.GetComponent<Animator> ().SetTrigger ("noGetGood");
		isOver = true;
		// Of the two endings shown here, only this one advances the level.
		SellLevelMission.single.ChangeNextMission ();
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "ParkCube") {
			cartarget = other.gameObject;
		}
	}

	void OnTriggerExit (Collider other)
	{
		if (isOver) {
			if (other.gameObject.name == "ParkCube") {
				// Only the ParkCube tracked on entry deactivates the stop, and only after isOver
				// is set.
				if (cartarget == other.gameObject) {
					gameObject.SetActive (false);
				}
			}
		}
	}
}
