/*
 * Breaks a car once wheels have touched it long enough. After the hit counter has stayed positive
 * for 0.1 seconds in total, the intact model is hidden and a broken copy is spawned in its place,
 * with a sound and optional particles.
 */
using UnityEngine;

public class CarItem : MonoBehaviour {
	public GameObject normalState;
	public GameObject breakState;
	public int hitCount;
	float keepTime = 0.1f;
	public ParticleSystem par;
	bool hasbreak;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// hasbreak makes the swap happen at most once.
		if(hasbreak)
			return;
		
		// Wheel enter and exit calls raise and lower this counter. keepTime is never reset, so
		// contact time adds up over separate touches.
		if (hitCount>0)
		{
			keepTime -= Time.deltaTime;
			if(keepTime<0)
			{
				hasbreak = true;
				transform.localScale = new Vector3 (transform.localScale.x,transform.localScale.y, 3.6f);
				// The broken copy uses the intact model's pose and parent, then is lowered by 0.4
				// and given a random yaw.
				GameObject brokenModel = Instantiate (breakState,normalState.transform.position,normalState.transform.rotation);
				brokenModel.transform.parent = normalState.transform.parent;
				normalState.SetActive(false);
                brokenModel.transform.position = new Vector3(brokenModel.transform.position.x, brokenModel.transform.position.y-0.4f, brokenModel.transform.position.z);
                brokenModel.transform.localScale=Vector3.one;
                brokenModel.transform.eulerAngles += new Vector3(0,Random.Range(-20,20), 0);
				MasterAudio.PlaySound3DAndForget("Explo_Small",transform);
                if (par)
                {
                    par.Play();
                }
			}
		}
	}

	public void OnWheelHitEnter()
	{
		hitCount ++;
	}

	public void OnWheelHitExit()
	{
		hitCount --;
	}

}
