/*
 * Keeps a live list of "TrafficInfoPoint"-tagged transforms inside this object's trigger volume,
 * adding each on enter without duplicates and removing it on exit. FreshSentor restarts detection
 * by emptying the list and tweening the scale from zero up to the given distance over changeSpeed
 * seconds.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class AreaSensor : MonoBehaviour {

    public List<Transform> point;

    private SphereCollider sphereCollider;

    public float changeSpeed = 0.5f;

    public float r = 100;

	public void FreshSentor(float distance)
	{
        sphereCollider = GetComponent<SphereCollider>();
        point.Clear();
		transform.localScale=Vector3.zero;
		transform.DOScale(distance,changeSpeed);
	}

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "TrafficInfoPoint")
        {
            if(!point.Contains(other.transform))
            {
                point.Add(other.transform);
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "TrafficInfoPoint")
        {
            if (point.Contains(other.transform))
            {
                point.Remove(other.transform);
            }
        }
    }

}
