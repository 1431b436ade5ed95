// The host's stand-in for a dinosaur's walk clip: while the dinosaur moves, each stride it puts one foot
// down (into the footprint layer, whose trigger makes the foot stamp its print) and lifts the one that was
// down, in turn, and at each step fires the clip's event, DinosaurFootSound.playFootSound.
using UnityEngine;

public class WalkClip : MonoBehaviour
{
    public Transform[] feet;
    public float stride = 3f;
    public float lift = 0.5f;
    int down = -1;
    float walked;
    Vector3 last;

    void Start()
    {
        last = transform.position;
    }

    void Update()
    {
        walked += Vector3.Distance(last, transform.position);
        last = transform.position;
        if (walked < stride)
        {
            return;
        }
        walked = 0f;
        if (down >= 0)
        {
            feet[down].localPosition += Vector3.up * lift;
        }
        down = (down + 1) % feet.Length;
        feet[down].localPosition += Vector3.down * lift;
        SendMessage("playFootSound");
    }
}
