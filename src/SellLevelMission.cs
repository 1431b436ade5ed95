/*
 * Turns each marker child, except those named CarCreatPoint, into a "Mission" instance placed and
 * oriented like the marker. Each mission's good comes from the marker's SellMissionChanger. The
 * markers are then destroyed, the missions reparented here and only the one at nowIndex activated.
 * ChangeNextMission activates the next mission; past the last, it stays on the last and posts
 * DetectMoney.
 */
using System.Collections.Generic;
using UnityEngine;

public class SellLevelMission : MonoBehaviour
{
	public List<SellGoodMission> list;
	/// <summary>
	/// Assigned in Awake, so it holds the most recently awakened instance; SellGoodMission calls
	/// ChangeNextMission through it.
	/// </summary>
	public static SellLevelMission single;
	public int nowIndex;
	// Use this for initialization
	void Awake ()
	{
		single = this;
	}
    void Start ()
	{
		List<GameObject> markers = new List<GameObject> ();
		for (int i = 0; i < transform.childCount; i++) {
			if (transform.GetChild (i).name == "CarCreatPoint") {
				continue;
			}
			GameObject buildMission = (GameObject)Instantiate (Resources.Load ("Mission"));
			buildMission.transform.position = transform.GetChild (i).position;
			buildMission.transform.forward = transform.GetChild (i).forward;

			// Translates the marker's number to the mission's good; for example, marker 3 gives
			// good 1. Values outside 1 to 10 keep the prefab's own good.
			switch (transform.GetChild (i).GetComponent<SellMissionChanger>().good) {
			case 1:
				buildMission.GetComponent<SellGoodMission> ().good = 6;
				break;
			case 2:
				buildMission.GetComponent<SellGoodMission> ().good = 7;
				break;
			case 3:
				buildMission.GetComponent<SellGoodMission> ().good = 1;
				break;
			case 4:
				buildMission.GetComponent<SellGoodMission> ().good = 4;
				break;
			case 5:
				buildMission.GetComponent<SellGoodMission> ().good = 2;
				break;
			case 6:
				buildMission.GetComponent<SellGoodMission> ().good = 5;
				break;
			case 7:
				buildMission.GetComponent<SellGoodMission> ().good = 8;
				break;
			case 8:
				buildMission.GetComponent<SellGoodMission> ().good = 9;
				break;
			case 9:
				buildMission.GetComponent<SellGoodMission> ().good = 3;
				break;
			
			case 10:
				buildMission.GetComponent<SellGoodMission> ().good = 10;
				break;
			}

			list.Add (buildMission.GetComponent<SellGoodMission> ());
			buildMission.SetActive (false);
			markers.Add (transform.GetChild (i).gameObject);
		}
		for (int i = 0; i < markers.Count; i++) {
			Destroy (markers [i].gameObject);
		}
		// Reparenting only after the loop keeps the new missions from being walked as markers.
		for (int i = 0; i < list.Count; i++) {
			list [i].transform.parent = transform;
		}
		// Needs at least one mission; with an empty list this index throws.
		list [nowIndex].gameObject.SetActive (true);
	}

	public GameObject GetNowMission ()
	{
		return list [nowIndex].gameObject;
	}

	public void ChangeNextMission ()
	{
		nowIndex++;
		if (nowIndex >= list.Count) {
			nowIndex--;
			NotificationCenter.DefaultCenter.PostNotification (this, "DetectMoney");
			return;
		}
		list [nowIndex].gameObject.SetActive (true);
	}
}
