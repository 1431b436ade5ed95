/*
 * Editor tool that saves and restores local poses. Setobj appends IK target objects found by name,
 * getposs records each one's local position and rotation in matching lists, and setposs writes
 * them back by index.
 */
using System.Collections.Generic;
using UnityEngine;

public class getPoss : MonoBehaviour
{

	public List<Vector3> poss;
	public List<Quaternion> rotas;
	public List<GameObject> objs;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	[ContextMenu("getposs")]
	public void getposs()
	{
		poss.Clear();
		rotas.Clear();
		for (int i = 0; i < objs.Count; i++)
		{
			poss.Add(objs[i].transform.localPosition);
			rotas.Add(objs[i].transform.localRotation);
		}
	}
	
	[ContextMenu("setPoss")]
	public void setposs()
	{

		// The loop runs over poss, so objs must still hold at least as many entries as when the
		// poses were recorded.
		for (int i = 0; i < poss.Count; i++)
		{
			objs[i].transform.localPosition = poss[i];
			objs[i].transform.localRotation = rotas[i];
		}
	}
	
	[ContextMenu("Setobj")]
	public void setObjs()
	{
		objs.Add(GameObject.Find("rightfoot"));
		objs.Add(GameObject.Find("leftfoot"));
		objs.Add(GameObject.Find("lefthand"));
		objs.Add(GameObject.Find("righthand"));
		objs.Add(GameObject.Find("lookAt"));
		objs.Add(GameObject.Find("leftKnee"));
		objs.Add(GameObject.Find("rightKnee"));
		objs.Add(GameObject.Find("rightelbow"));
		objs.Add(GameObject.Find("leftlbow"));
	}
}
