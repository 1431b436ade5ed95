using UnityEngine;

/// <summary>
/// isTrigger is true while inside a collider tagged "weilan"; leaving any such collider clears it.
/// </summary>
public class AnimalTrigger : MonoBehaviour {
    public bool isTrigger = false;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider collider) {
        if (collider.gameObject.tag == "weilan") {
            isTrigger = true;
        }
    }

    void OnTriggerExit(Collider collider) {
        if (collider.gameObject.tag == "weilan")
        {
            isTrigger = false;
        }
    }


}
