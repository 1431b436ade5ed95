using UnityEngine;

/// <summary>
/// Base for steering behaviours; Force returns zero unless overridden.
/// </summary>
public abstract class Steering : MonoBehaviour {
    public float weight = 1.0f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    virtual public Vector3 Force() {
        return new Vector3(0, 0, 0);
    }
}
