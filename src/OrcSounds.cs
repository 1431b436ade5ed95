/*
 * Plays clips on this object's AudioSource. It plays a random walk clip when nothing is playing,
 * or the whistle at index 2, which cuts off any current sound.
 */
using UnityEngine;

public class OrcSounds : MonoBehaviour {

	public AudioSource audioSource;

	public AudioClip[] clips;
	// Use this for initialization
	void Start () {
		audioSource = GetComponent<AudioSource>();
	}

	//播放走路声音
	public void playWalkSound()
	{
		if (!audioSource.isPlaying)
		{
			// The integer upper bound is exclusive, so the last clip is never picked here.
			audioSource.clip = clips[Random.Range(0,clips.Length-1)];
			audioSource.Play();
		}
	}

	//播放吹口哨声音
	public void playWhistle()
	{
		audioSource.Stop();
		audioSource.clip = clips[2];
		audioSource.Play();
	}
}
