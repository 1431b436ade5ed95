/*
 * Plays the garage dinosaur's happy reaction when a PlayHappy notification arrives. It shows
 * particles and plays a scream, then hides the particles again after 2 seconds.
 */
using UnityEngine;
using DG.Tweening;

public class GarageDinosaur : MonoBehaviour
{
    public ParticleSystem happyParticle;
    public Animator animator;

    public void Start()
    {
        // The particles stay hidden until the first PlayHappy.
        happyParticle.gameObject.gameObject.SetActive(false);
         NotificationCenter.DefaultCenter.AddObserver(this, "PlayHappy");
    }
    public void PlayHappy()
    {
        Debug.Log("-------------PlayHappy");
        happyParticle.gameObject.SetActive(true);
        happyParticle.Play();
        MasterAudio.PlaySound("DinosaurScream");
        DOVirtual.DelayedCall(2, () =>
                 {
                     happyParticle.gameObject.SetActive(false);

                 });
    }
}
