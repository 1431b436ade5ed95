/*
 * Each frame, once the current clip has finished, cross-fades to a random clip from the list and
 * sometimes plays the audio once. Clips are set not to wrap, so they end and the next one can be
 * picked.
 */
using UnityEngine;
using System.Collections.Generic;



public class AnimalAiIdle : MonoBehaviour {
    public List<AnimationClip> clips;
    public Animation aniObj;
    public AudioSource audio;
    // Use this for initialization
	void Start () {
        audio.loop = false;
        audio.playOnAwake = false;
        aniObj.wrapMode = WrapMode.Once;
    }

    // Update is called once per frame
    void Update()
    {
        playAnimation();
    }

    public void playAnimation() {
        if (aniObj!=null && !aniObj.isPlaying) {
            int clipIndex = UnityEngine.Random.Range(0, clips.Count);
            aniObj.CrossFade(clips[clipIndex].name);
            laugh();
        }
    }

    public void laugh() {
        // Int bounds exclude 30, so the roll runs from 1 to 29 and hits 2 about once in 29 new
        // clips.
        int laughRoll = UnityEngine.Random.Range(1,30);
        if (!audio.isPlaying && laughRoll == 2)
        {
            audio.Play();
        }
    }
}
