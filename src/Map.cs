/*
 * Handles one road tile. After a short delay it statically batches its children. Of the children
 * named "0" to "3" it keeps only the one matching SceneChanger.index. ChooseRotateRandom loads a
 * MapData table from a Resources prefab and finds the entry whose inMap equals the given entry
 * direction. It picks one of that entry's exits at random, rotates the tile to that exit's yaw and
 * stores the exit in outMapVec, which RoadMapCreator reads for the next step.
 */
using UnityEngine;

public class Map : MonoBehaviour
{
	public bool easy;
	public bool medium;
	public bool hard;
	Renderer[] renderers;

	public MapData[] mapDatas;

	public bool is90;

	public Vector2 outMapVec;

	void Awake ()
	{
		renderers = transform.GetComponentsInChildren<Renderer> ();
		// The 0.1 s delay lets Start deactivate the unused variants before the combine.
		Invoke ("BatchObj", 0.1f);
	}

	void BatchObj ()
	{
		StaticBatchingUtility.Combine (gameObject);
	}

	void Start ()
	{
		// Tiles with no child "0" keep all children; a tile that has "0" must also have "1" to
		// "3", or FindChild returns null and the call throws.
		if (transform.FindChild ("0") == null)
			return;
		if (SceneChanger.index != 0) {
			transform.FindChild ("0").gameObject.SetActive (false);
		}
		if (SceneChanger.index != 1) {
			transform.FindChild ("1").gameObject.SetActive (false);
		}
		if (SceneChanger.index != 2) {
			transform.FindChild ("2").gameObject.SetActive (false);
		}
		if (SceneChanger.index != 3) {
			transform.FindChild ("3").gameObject.SetActive (false);
		}
	}

	void SetDisVisibal ()
	{
		for (int i = 0; i < renderers.Length; i++) {
			renderers [i].enabled = false;
		}
	}

	public void ChooseRotateRandom (Vector2 mapVec)
	{
		if (!is90) {
			mapDatas = Resources.Load<GameObject> ("RoadMapData/0Road").GetComponent<Map> ().mapDatas;
		} else {
			mapDatas = Resources.Load<GameObject> ("RoadMapData/90Road").GetComponent<Map> ().mapDatas;
		}

		// Only the first matching entry is used; if none matches, rotation and outMapVec stay
		// unchanged. For example, outRotate {90, 270} with a pick of 1 gives a yaw of 270 and the
		// second outMap vector.
		for (int i = 0; i < mapDatas.Length; i++) {
			if (mapDatas [i].inMap == mapVec) {
				int index = Random.Range (0, mapDatas [i].outMap.Length);
				transform.eulerAngles = new Vector3 (0, mapDatas [i].outRotate [index], 0);
				outMapVec = mapDatas [i].outMap [index];
				return;
			}
		}
	}

	void SetVisibal ()
	{
		for (int i = 0; i < renderers.Length; i++) {
			renderers [i].enabled = true;
		}
	}
}

/// <summary>
/// outRotate and outMap are parallel arrays indexed by the same random pick, so they need the same
/// length.
/// </summary>
[System.Serializable]
public class MapData
{
	public Vector2 inMap;
	public float[] outRotate;
	public Vector2[] outMap;
}
