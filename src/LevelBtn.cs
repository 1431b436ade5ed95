using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

public class LevelBtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Click handler for the level button; it currently changes nothing.
	/// </summary>
	public void LevelClick()
	{
	}
}
