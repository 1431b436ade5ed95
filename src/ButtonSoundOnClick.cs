/*
 * Adds an AudioSource at Start holding the click clip, set not to loop, and receives pointer-down
 * events from the EventSystem.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ButtonSoundOnClick : MonoBehaviour,
    IPointerDownHandler
{
    private AudioSource source;
    public AudioClip click;

    // Use this for initialization
    private void Start()
    {
        source = gameObject.AddComponent<AudioSource>();
        source.clip = click;
        source.loop = false;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
    }
}
