/*
 * Reports goods colliders that enter this trigger to their mission, but only while the parent
 * clearer's playParticlesFlag is set.
 */
using UnityEngine;
using DG.Tweening;

public class PlantationTrigger : MonoBehaviour {

    public PlantationClearer clearer;

    // Use this for initialization
    void Start () {
        // Finds the nearest PlantationClearer on this object or its parents; if there is none,
        // OnTriggerEnter ignores everything.
        clearer = base.gameObject.GetComponentInParent<PlantationClearer>();
    }


    void OnTriggerEnter(Collider other)
    {
        if (clearer && clearer.playParticlesFlag)
        {
            // Only colliders tagged "Goods" reach their mission.
            if (other.gameObject.tag.CompareTo("Goods") == 0)
            {
                PlantationMission mission = other.GetComponentInParent<PlantationMission>();
                if (mission != null)
                {
                    mission.SubOne(other);
                }
            }
        }
    }
}
