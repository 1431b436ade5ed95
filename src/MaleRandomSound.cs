/*
 * Plays one clip picked at random from clips on the object's AudioSource, replacing its current
 * clip.
 */
using UnityEngine;

public class MaleRandomSound : MonoBehaviour {


    public AudioClip[] clips;
    AudioSource audioSource;

	// Use this for initialization
	void Start () {
        audioSource = GetComponent<AudioSource>();
	}
	

    public void randomPlaySound() {
        audioSource.clip = clips[Random.Range(0, clips.Length)];
        audioSource.Play();
    }

}
