using UnityEngine;

public class CarParkTrigger : MonoBehaviour {
    public DinosaurCarParkNode dcp;
    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }
    /// <summary>
    /// Only an object tagged Player completes the level.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        int level =  CarParkGameRule.single.level;
            if (other.gameObject.tag == "Player")
            {
                dcp.completeLevel();
            }
    }
}
