/*
 * Reports the player entering this trigger as a stunt named stuntName; with slowMode it also slows
 * the game for half a second.
 */
using UnityEngine;

public class StuntTrigger : MonoBehaviour
{
    public string stuntName;

    public bool slowMode;
    public float keepTime = 1;
    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            StuntDetector.single.AddStunts(stuntName, gameObject, keepTime);
        }
        if (slowMode && other.gameObject.tag == "Player")
        {
            StuntDetector.single.StarSlow(0.5f);
        }
    }
}
