/*
 * Swaps a garage button's background and label sprites between an active and an inactive pair, and
 * records which state it is in. A button flagged as the cars button also calls UITween with the
 * "carsbutton" key.
 */
using UnityEngine;
using UnityEngine.UI;

public class GarageButtonStateCtrl : MonoBehaviour
{
    public Sprite activeBg, activetext;
    public Sprite noActiveBg, noActivetext;
    public Image bg, text;
    public bool isCarsButton;
    public bool isactive;

    // Use this for initialization
    void Start()
    {
    }

    public void SetActive()
    {
        isactive = true;
        bg.sprite = activeBg;
        text.sprite = activetext;
        // Only the cars button does this: activating it hides the "carsbutton" tween, and
        // deactivating it shows it again.
        if(isCarsButton)
           {
            UITween.HideTween("carsbutton");
        }
    }

    public void SetNoActive()
    {
        isactive = false;
        bg.sprite = noActiveBg;
        text.sprite = noActivetext;
        if (isCarsButton)
        {
            UITween.ShowTween("carsbutton");
        }
    }
}
