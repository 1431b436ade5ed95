/*
 * Counts completed nodes against a total and shows them as "current/total" in a UI text, reached
 * through a lazily found instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class NodeCalculate : MonoBehaviour
{
	private static NodeCalculate _instance;
	private int sum;
	public int currnum;
	public Text showtext;

	public static NodeCalculate GetInstance {
		get {
			// Finds the scene object on first use and caches it; returns null if there is none.
			if (_instance == null) {
				_instance = FindObjectOfType<NodeCalculate> ();
			} 
			return _instance;
		}
	}

	// Use this for initialization
	void Start ()
	{
		UpdateShowNode ();
	}
	
	public void SumNode ()
	{
		sum++;
		UpdateShowNode ();
	}

	public void NodeChange ()
	{
		currnum++;
		UpdateShowNode ();
	}

	public void UpdateShowNode ()
	{
		showtext.text = currnum + "/" + sum;
	}
}
