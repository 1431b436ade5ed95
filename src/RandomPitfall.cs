/*
 * Activates one randomly chosen object from fitfalls and deactivates the rest, at start or
 * whenever ShowRandom is called.
 */
using UnityEngine;

public class RandomPitfall : MonoBehaviour
{
	public GameObject[] fitfalls;
	// Use this for initialization
	void Start ()
	{
		ShowRandom();
	}

	public void ShowRandom()
	{
		// The integer range excludes Length, so chosen is always a valid index, and an empty array
		// does nothing.
		int chosen = Random.Range(0,fitfalls.Length);
		for (int i = 0; i < fitfalls.Length; i++)
		{
			if(i==chosen)
			{
				fitfalls[i].SetActive(true);
			}else fitfalls[i].SetActive(false);
		}
	}
}
