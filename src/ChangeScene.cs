using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>Changes scene after a delay behind a fade, recording the scene being left.</summary>
public static class ChangeScene
{
    public static string lastSceneName = string.Empty;

    public static void StartChange(string scene, float delay)
    {
        lastSceneName = SceneManager.GetActiveScene().name;
        FadeEffect.DoFade(delay / 2f, null, string.Empty, 0f);
        DOVirtual.DelayedCall(delay / 2f, () => SceneManager.LoadScene(scene));
    }
}
