using UnityEngine;

public class SlerpTest : MonoBehaviour {
    public Transform rise;
    public Transform set;
    public Transform mid;
    float startime;
    public float times = 10f;
    // Use this for initialization
    void Start () {
        startime = Time.time;

    }
	
	// Update is called once per frame
	void Update () {
        Vector3 riseOffset = rise.position - mid.position;
        Vector3 setOffset = set.position - mid.position;
        // Reaches 1 after times seconds; with times 10 and 5 s elapsed it is 0.5, halfway along
        // the arc. Vector3.Slerp clamps it, so motion stops at setOffset.
        float progress = (Time.time - startime) / times;
        transform.position = Vector3.Slerp(riseOffset, setOffset, progress) + mid.position;

    }
}
