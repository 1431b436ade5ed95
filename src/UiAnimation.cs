using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// A UI frame animation: shows its sprites one after another on its Image, on unscaled time.
/// loop 0 plays one pass and then calls the completion action; a positive loop plays that many
/// passes, a negative one plays until stopped.
/// </summary>
public class UiAnimation : MonoBehaviour
{
    public Sprite[] frames;
    public float frameTime = 0.05f;
    public int loop;

    private Image image;
    private UnityAction onComplete;
    private bool playing;
    private float timer;
    private int frame;
    private int passes;

    public bool isPlaying
    {
        get { return playing; }
    }

    /// <param name="fromStart">the animation starts again from its first frame</param>
    public void PlayOnce(UnityAction onComplete, bool fromStart)
    {
        this.onComplete = onComplete;
        if (fromStart || !playing)
        {
            frame = 0;
            passes = 0;
            timer = 0f;
        }
        playing = true;
        ShowFrame();
    }

    public void StartPlay()
    {
        PlayOnce(null, true);
    }

    private void Update()
    {
        if (!playing)
        {
            return;
        }
        if (frames.Length == 0)
        {
            Finish();
            return;
        }
        timer += Time.unscaledDeltaTime;
        while (playing && timer >= frameTime)
        {
            timer -= frameTime;
            frame++;
            if (frame >= frames.Length)
            {
                frame = 0;
                passes++;
                if (loop >= 0 && passes >= Mathf.Max(1, loop))
                {
                    Finish();
                    return;
                }
            }
            ShowFrame();
        }
    }

    private void Finish()
    {
        playing = false;
        if (onComplete != null)
        {
            onComplete();
        }
    }

    private void ShowFrame()
    {
        if (frames.Length == 0)
        {
            return;
        }
        if (image == null)
        {
            image = GetComponent<Image>();
        }
        if (image != null)
        {
            image.sprite = frames[frame];
        }
    }
}
