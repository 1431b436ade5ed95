/*
 * Builds a road level from tile prefabs. The CreatMap context command clears the old build and
 * places tiles in a chain on a 130-unit grid. Each tile enters along the previous tile's exit and
 * is turned by Map.ChooseRotateRandom. Start and end tiles are then added, and each tile's name,
 * position and angle are recorded. At play time CreatLevel re-instantiates the recorded layout by
 * name, with no randomness.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoadMapCreator : MonoBehaviour
{
	public GameObject[] maps;
	public int easyCount;
	public int mediumCount;
	public int hardCount;

	/// <summary>
	/// Working copies of the difficulty counts; CreatOne decrements them and never takes them below
	/// zero.
	/// </summary>
	private int easyCountSave;
	private int mediumCountSave;
	private int hardCountSave;

	public GameObject startMap;
	public GameObject endMap;

	public int nowIndex;

	/// <summary>
	/// The grid cell of each generated tile, in placement order.
	/// </summary>
	public List<Vector2> mapIndex = new List<Vector2> ();

	public List<Map> loadmap = new List<Map> ();

	public Vector2 nowVec = Vector2.zero;

	public bool autoCreat = true;

	public int roadNumber = 10;

	/// <summary>
	/// Parallel lists filled by CreatOne and read by CreatLevel; entry i of each list describes the
	/// same tile.
	/// </summary>
	public List<string> mapsName;
	public List<Vector3> mapsPosition;
	public List<Vector3> mapsAnlge;

	public Vector3 startMapPosition;
	public Vector3 endMapPosition;

	public Vector3 startMapAngle;
	public Vector3 endMapAngle;

	public float BestTime;

	void Start ()
	{
		if (autoCreat) {
			CreatLevel ();
		}
	}

	public void CreatLevel()
	{
		// A recorded name that matches no prefab spawns nothing; a name shared by two prefabs
		// spawns the tile twice.
		for (int i = 0; i < mapsName.Count; i++) {
			for (int j = 0; j < maps.Length; j++) {
				if (mapsName [i] == maps [j].name) {
					Instantiate (maps [j], mapsPosition [i], Quaternion.Euler (mapsAnlge [i]));
				}
			}
		}

		Instantiate (startMap, startMapPosition, Quaternion.Euler (startMapAngle));
		Instantiate (endMap, endMapPosition, Quaternion.Euler (endMapAngle));
	}

	[ContextMenu ("CreatMap")]
	void CrearWorld ()
	{
		Clear ();

		easyCountSave = easyCount;
		mediumCountSave = mediumCount;
		hardCountSave = hardCount;

		int triesLeft = 1000;

		// CreatOne never drives a counter below zero, so only the 1000-try cap ends this loop.
		// Prefabs with no difficulty flag are placed on every try that picks them.
		while (easyCountSave >= 0 && mediumCountSave >= 0 && hardCountSave >= 0) {

			CreatOne ();

			if (--triesLeft <= 0) {
				break;
			}
		}

		// The start tile sits at the origin with no rotation; the first generated tile enters
		// along (0, 1), so it sits at (0, 0, 130).
		Map startClone = (Instantiate (startMap, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0))).GetComponent<Map> ();
		loadmap.Insert (0, startClone);
		startClone.transform.parent = transform;

		startMapPosition = startClone.transform.position;
		startMapAngle = startClone.transform.eulerAngles;
		// Steps one more cell along the last tile's exit to find the end cell. For example, a last
		// tile at (2, 3) exiting (1, 0) puts the end at (3, 3), world (390, 0, 390).
		nowVec += loadmap [loadmap.Count - 1].outMapVec;

		Map endClone = (Instantiate (endMap, new Vector3 (nowVec.x * 130, 0, nowVec.y * 130), Quaternion.Euler (0, 0, 0))).GetComponent<Map> ();
		// Sets the end tile's yaw from the exit: +x gives 270, -x gives 90, +y gives 180 and -y
		// gives 0. A zero exit keeps 0.
		if (loadmap [loadmap.Count - 1].outMapVec.x == 1) {
			endClone.transform.localEulerAngles = new Vector3 (0, 270, 0);
		}
		if (loadmap [loadmap.Count - 1].outMapVec.x == -1) {
			endClone.transform.localEulerAngles = new Vector3 (0, 90, 0);
		}
		if (loadmap [loadmap.Count - 1].outMapVec.y == 1) {
			endClone.transform.localEulerAngles = new Vector3 (0, 180, 0);
		}
		if (loadmap [loadmap.Count - 1].outMapVec.y == -1) {
			endClone.transform.localEulerAngles = new Vector3 (0, 0, 0);
		}

		loadmap.Add (endClone);
		endClone.transform.parent = transform;

		endMapPosition = endClone.transform.position;
		endMapAngle = endClone.transform.eulerAngles;

		// Allows 13 seconds per generated tile; for example, 8 tiles give 104.
		BestTime = mapsName.Count*13.0f;
		
	}

	void Clear ()
	{
		nowIndex = 0;
		nowVec = Vector2.zero;
		// DestroyImmediate lets this also run in edit mode, where Destroy is not allowed.
		for (int i = 0; i < loadmap.Count; i++) {
			if (loadmap [i] != null)
				DestroyImmediate (loadmap [i].gameObject);
		}
		mapIndex.Clear ();
		loadmap.Clear ();

		// Wiping the recorded layout makes the next CreatLevel use only the new build.
		mapsName.Clear ();
		mapsPosition.Clear ();
		mapsAnlge.Clear ();
	}

	void CreatOne ()
	{
		// A prefab can carry several flags, and each flag consumes its own counter. If a later
		// flag's counter is empty, the tile is not placed, but counters for earlier flags stay
		// decremented.
		int chosen = Random.Range (0, maps.Length);

		if (maps [chosen].GetComponent<Map> ().easy) {
			if (easyCountSave > 0) {
				easyCountSave--;	
			} else {
				return;
			}
		}
		if (maps [chosen].GetComponent<Map> ().medium) {
			if (mediumCountSave > 0) {
				mediumCountSave--;
			} else {
				return;
			}

		}
		if (maps [chosen].GetComponent<Map> ().hard) {
			if (hardCountSave > 0) {
				hardCountSave--;
			} else {
				return;
			}
		}

		Vector2 inVec;
		// The first tile always enters heading +y; later tiles enter along the exit chosen for the
		// previous one.
		if (nowIndex == 0) {
			inVec = new Vector2 (0, 1);
		} else {
			inVec = loadmap [loadmap.Count - 1].outMapVec;
		}
		nowVec += inVec;
		// Placed at the cell first; ChooseRotateRandom then sets the yaw and the outMapVec used
		// for the next step.
		Map clone = (Instantiate (maps [chosen], new Vector3 (nowVec.x * 130, 0, nowVec.y * 130), Quaternion.Euler (0, 0, 0))).GetComponent<Map> ();
		// Dropping the "(Clone)" suffix lets CreatLevel match the recorded name back to a prefab
		// in maps.
		clone.gameObject.name = maps [chosen].name;
		clone.ChooseRotateRandom (inVec);
		clone.transform.parent = transform;

		loadmap.Add (clone);
		mapIndex.Add (nowVec);

		mapsName.Add (clone.gameObject.name);
		mapsPosition.Add (clone.transform.position);
		mapsAnlge.Add (clone.transform.eulerAngles);

		nowIndex++;
	}

}
