using UnityEngine;

/// <summary>
/// Plays a looping sound while this is active and stops every instance of it when disabled.
/// </summary>
public class SceneSoundPlay : MonoBehaviour
{
	public string soundName = "Water_OceanLoop";

	bool started;

	void Start ()
	{
		MasterAudio.PlaySound (soundName);
		started = true;
	}

	// Enabled again after OnDisable stopped it; the first start is left to Start.
	void OnEnable ()
	{
		if (started)
		{
			MasterAudio.PlaySound (soundName);
		}
	}

	void OnDisable ()
	{
		MasterAudio.StopAllOfSound (soundName);
	}
}
