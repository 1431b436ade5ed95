/*
 * Toggles a light object and an indicator scale, saving the choice in PlayerPrefs under OpenLight
 * (1 is on; 0 or missing is off). Init runs 0.5 s after Start and retries every 0.5 s until light
 * is assigned. Click flips the state, saves it, and then applies it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class LightButton : MonoBehaviour {
    public Transform freash;
    public GameObject light;
    public bool isOpen = true;

    // Use this for initialization
    public void Init() {
        if (PlayerPrefs.GetInt("OpenLight", 0) == 0)
        {
            isOpen = false;
        }
        else {
            isOpen = true;
        }
        if (light==null) {
            Invoke("Init", 0.5f);
            return;
        }
        if (isOpen)
        {
            Open();
        }
        else
        {
            Close();
        }
    }
    void Start () {
        Invoke("Init", 0.5f);
    }
    public void Click() {
        if (isOpen)
        {
            isOpen = false;
            PlayerPrefs.SetInt("OpenLight", 0);
        }
        else {
            isOpen = true;
            PlayerPrefs.SetInt("OpenLight", 1);
        }
        if (isOpen)
        {
            Open();
        }
        else
        {
            Close();
        }

    }

    void Open() {

        // The indicator shows at x scale 1 and hides at x scale 0; Close cancels the FreashImage
        // call scheduled here if it is still pending.
        freash.transform.localScale = new Vector3(1, 1, 1);
        Invoke("FreashImage", 0.2f);
        if (light)
        {
            light.SetActive(true);
        }
    }

    void FreashImage() {
    }

    void Close() {
        CancelInvoke("FreashImage");
        freash.transform.localScale = new Vector3(0, 1, 1);
        if (light)
        {
            light.SetActive(false);
        }
    }
	
}
