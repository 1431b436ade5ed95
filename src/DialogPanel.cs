using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>A dialog with an info text, an OK button and a Cancel button; either closes it and runs its action.</summary>
public class DialogPanel : MonoBehaviour
{
    public Text infoText;
    public Text okText;
    public Text cancelText;
    public GameObject cancelButton;
    Action onOk;
    Action onCancel;

    /// <param name="onlyOk">the Cancel button is hidden</param>
    /// <param name="okLabel">the OK button's label (null keeps it)</param>
    public void ShowInfo(string info, Action onOk, bool onlyOk, Action onCancel, string okLabel, string cancelLabel)
    {
        infoText.text = info;
        this.onOk = onOk;
        this.onCancel = onCancel;
        cancelButton.SetActive(!onlyOk);
        if (okLabel != null) okText.text = okLabel;
        if (cancelLabel != null) cancelText.text = cancelLabel;
        gameObject.SetActive(true);
    }

    public void OnOk()
    {
        Close(onOk);
    }

    public void OnCancel()
    {
        Close(onCancel);
    }

    void Close(Action action)
    {
        gameObject.SetActive(false);
        if (action != null) action();
    }
}
