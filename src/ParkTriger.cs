using UnityEngine;

/// <summary>A parking area: counts the vehicle parts inside its trigger and keeps the last one that came in.</summary>
public class ParkTriger : MonoBehaviour
{
    public int hitCount;
    public Transform target;

    void OnTriggerEnter(Collider other)
    {
        hitCount++;
        target = other.transform;
    }

    void OnTriggerExit(Collider other)
    {
        hitCount--;
    }
}
