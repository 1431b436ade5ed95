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
        Vector3 v1 = rise.position - mid.position;
        Vector3 v2 = set.position - mid.position;
        // Reaches 1 after times seconds; with times 10 and 5 s elapsed it is 0.5, halfway along
        // the arc. Vector3.Slerp clamps it, so motion stops at v2.
        float fcenter = (Time.time - startime) / times;
        transform.position = Vector3.Slerp(v1, v2, fcenter) + mid.position;

    }
}
