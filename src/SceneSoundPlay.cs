using UnityEngine;

/// <summary>
/// Plays a looping sound while this is active and stops every instance of it when disabled.
/// </summary>
public class SceneSoundPlay : MonoBehaviour
{
	public string soundName = "Water_OceanLoop";

	void Start ()
	{
		MasterAudio.PlaySound (soundName);
	}

	void OnDisable ()
	{
		MasterAudio.StopAllOfSound (soundName);
	}
}
