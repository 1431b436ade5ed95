using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A yes/no message window opened from the "InfoWindow" prefab; yes calls a method by name (private
/// ones too) on the target, both buttons close it.
/// </summary>
public class InfoWindowsCtrl : MonoBehaviour
{
    public Text infoText;
    public GameObject noButton;

    private GameObject target;
    private string yesMethod;

    /// <param name="onlyYes">the window shows no "no" button</param>
    public static void AddInfo(GameObject target, string message, string yesMethod, bool onlyYes = false)
    {
        Canvas canvas = FindObjectOfType<Canvas>();
        GameObject go = Instantiate(Resources.Load<GameObject>("InfoWindow"), canvas != null ? canvas.transform : null, false);
        InfoWindowsCtrl window = go.GetComponent<InfoWindowsCtrl>();
        window.target = target;
        window.yesMethod = yesMethod;
        window.infoText.text = message;
        window.noButton.SetActive(!onlyYes);
    }

    public void OnYes()
    {
        if (target != null)
        {
            target.SendMessage(yesMethod, SendMessageOptions.DontRequireReceiver);
        }
        Destroy(gameObject);
    }

    public void OnNo()
    {
        Destroy(gameObject);
    }
}
