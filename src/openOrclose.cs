/*
 * Shows or hides the SocialButton tween to match this object's Toggle when Click runs.
 */
using UnityEngine;

public class openOrclose : MonoBehaviour {

    public void Click()
    {
        if(GetComponent<UnityEngine.UI.Toggle>().isOn)
            UITween.ShowTween("SocialButton");
        else
            UITween.HideTween("SocialButton");
    }
}
