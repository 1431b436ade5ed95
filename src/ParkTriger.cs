using UnityEngine;

/// <summary>
/// A parking area: counts the parts of the player's vehicle (tagged Player) inside its trigger and
/// keeps the last one that came in.
/// </summary>
public class ParkTriger : MonoBehaviour
{
    public int hitCount;
    public Transform target;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            hitCount++;
            target = other.transform;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            hitCount--;
        }
    }
}
