/*
 * Fades a full-screen image to black and back, with hook points around the transition. startBlack
 * raises the canvas sort order and fades in over blackTime. After duringTime it calls endBlack,
 * which runs startaction1 and fades out over whiteTime; endaction then runs and drops the canvas
 * to the bottom. Callers register on the action fields between clearActions and startBlack.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;

public class BlackCanvas : MonoBehaviour {

    public UnityEngine.Events.UnityAction action;
    public UnityEngine.Events.UnityAction endaction;
    public UnityEngine.Events.UnityAction startaction1;
    public Image image;
    public float blackTime = 1;
    public float whiteTime = 0.5f;
    public float duringTime = 0.5f;
	// Use this for initialization
	void Start () {
        image = GetComponent<Image>();
    }

    // Update is called once per frame
    void Update () {
	
	}
    /// <summary>
    /// starts the black.
    /// </summary>
    public void startBlack()
    {
        // Appending setSortOrderHigh makes action non-null, so the check below always passes.
        action += setSortOrderHigh;
        if (action != null)
            action();
        image.DOFade(1, blackTime).OnComplete(delegate() {

           
            // Invoked by name so the screen stays black for duringTime seconds before fading back.
            this.Invoke("endBlack", duringTime);
            
        });
    }


    public void setSortOrderHigh()
    {
        GetComponent<Canvas>().sortingOrder = 2;
    }

    public void setSortOrderBottom()
    {
        GetComponent<Canvas>().sortingOrder = -1;
    }


    /// <summary>
    /// ends the black.
    /// </summary>
    public void endBlack()
    {
        // Appended before the fade so that setSortOrderBottom runs through endAction once the
        // image is clear again.
        endaction += setSortOrderBottom;
        if (startaction1 != null)
            startaction1();
        image.DOFade(0, whiteTime).OnComplete(endAction);
    }

    /// <summary>
    /// clears the actions.
    /// </summary>
    public void clearActions()
    {
        if (action != null)
            action = null;
        if (endaction != null)
            endaction = null;
        if (startaction1 != null)
            startaction1 = null;
    }

    /// <summary>
    /// ends the action.
    /// </summary>
    public void endAction()
    {
        if (endaction != null)
            endaction();
    }
}
