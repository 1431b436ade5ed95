/*
 * Handles the back action by closing the innermost layer first: the top widget, then the open
 * level panel, and only then loading the Garage scene.
 */
using milaTor.Widget;
using UnityEngine;

public class SceneSelectControl : MonoBehaviour {
    public LevelPanel levelPanel;
    // Use this for initialization
    void Start()
    {
    }

    public void OnBack() {
        if (wSingleton<WidgetManager>.Instance.nowStackSize >= 1) {
            wSingleton<WidgetManager>.Instance.Pop(true);
        }
        else if (levelPanel.isOpen) {
            milaTor.Widget.UITween.HideTween("LevelSelect", true);
            levelPanel.isOpen = false;
        }
        else {
            Loading.LoadScene("Garage", "Loading");
        }
    }
}
