/*
 * When any collider enters this trigger, re-enables image sp and tweens it with DOTween to the
 * world position of endsp over time seconds.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class boxTrigger : MonoBehaviour {
    public Image endsp;
    public Image sp;
    public float time = 2;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnTriggerEnter(Collider collider) {
        print("触发");
        Vector3 screenPoint = Camera.main.WorldToScreenPoint(sp.transform.position);
        // Hiding and then showing within the same call leaves the image enabled when the tween
        // starts.
        hideimage();
        showimage(new Vector2(screenPoint.x,screenPoint.y));
        moveImage();
    }

    public void hideimage() {
        sp.GetComponent<Image>().enabled = false;
    }
    public void showimage(Vector2 screenPoint) {
        sp.GetComponent<Image>().enabled = true;
    }
    public void moveImage() {
        sp.transform.DOMove(endsp.transform.position, time);
    }

}
