/*
 * Fades run on one full-screen overlay, built on first use and reused by every later call.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the screen to black, sends a message to a receiver while black, holds, then fades back.
/// </summary>
public static class FadeEffect
{
    private static Image black;

    public static Image BlackImage
    {
        get
        {
            // The overlay outlives scene loads, so a fade started just before a scene change, as
            // ChangeScene does, carries on over the new scene.
            if (black == null)
            {
                GameObject go = new GameObject("FadeEffect");
                Object.DontDestroyOnLoad(go);
                // The top sorting order draws it above other canvases.
                go.AddComponent<Canvas>().sortingOrder = short.MaxValue;
                black = go.AddComponent<Image>();
                black.color = Color.clear;
                // A clear overlay must not swallow taps.
                black.raycastTarget = false;
            }
            return black;
        }
    }

    public static void DoFade(float fadeTime, GameObject receiver, string method, float keepTime)
    {
        Image image = BlackImage;
        image.DOKill();
        DOTween.Sequence()
            .Append(image.DOFade(1f, fadeTime))
            .AppendCallback(() =>
            {
                if (receiver != null && !string.IsNullOrEmpty(method))
                {
                    receiver.SendMessage(method, SendMessageOptions.DontRequireReceiver);
                }
            })
            .AppendInterval(keepTime)
            .Append(image.DOFade(0f, fadeTime))
            .SetUpdate(true);
    }
}
