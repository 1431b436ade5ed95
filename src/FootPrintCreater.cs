/*
 * Drops alternating left and right footprints. When a collider on the FootPrintTrigger layer
 * enters this trigger outside scene2, the creator in footPrintCreater places a print, then the
 * optional follow does, and the shared manager.isLeft flag flips. rayTerrain takes an object from
 * FootPrintManager, lays it on the ground below and turns it to this transform's heading.
 */
using UnityEngine;
using TypeSafe;

public class FootPrintCreater : MonoBehaviour
{
	public bool isprinted = false;
	public LayerMask layer;

	// 是否开始第一次起步
	public bool hasRunLeft = false;

	public bool isleft = true;
	public GameObject footModel;
	private FootPrintManager manager;
	public FootPrintFollow follow;
	public FootPrintCreater footPrintCreater;

	public Vector3 scaleSize;
	// Use this for initialization
	void Start ()
	{
		manager = FootPrintManager.footPrint;
	}
	
	private void OnTriggerEnter(Collider other)
	{
		if(Main.Sington().GetUserData().nowScene=="scene2")
			return;
		// Only colliders on the FootPrintTrigger layer start a step.
		if (other.gameObject.layer == (int)SRLayers.FootPrintTrigger)
		{
			
			if (isleft)
			{
				// A left foot prints only while the flag says the right foot printed last, so a
				// second trigger by the same foot adds nothing.
				if (!manager.isLeft)
				{
					footPrintCreater.rayTerrain();
					manager.isLeft = true;
					if(follow!=null)
					follow.rayTerrain();
				}
			}
			else
			{
				if (manager.isLeft)
				{
					footPrintCreater.rayTerrain();
					manager.isLeft = false;
					if(follow!=null)
					follow.rayTerrain();
				}
			}
		}
	}

    //射线检测并修改脚印朝向
	public void rayTerrain()
	{
		Ray ray = new Ray(transform.position, -Vector3.up);
		RaycastHit hitData;
		if (Physics.Raycast(ray, out hitData, 1f, layer))
		{
			GameObject footPrintObject = manager.createFootPrint();
			footPrintObject.transform.position = hitData.point+new Vector3(0,0.1f,0);
			float heading = transform.rotation.eulerAngles.y;
			footPrintObject.transform.up = hitData.normal;
			// Setting up to the normal changes the yaw, and rotating by the difference restores
			// it: a yaw of 30 after alignment with a heading of 90 rotates by 60.
			footPrintObject.transform.Rotate(0,-(footPrintObject.transform.rotation.eulerAngles.y-heading),0,Space.Self);
			footPrintObject.transform.localScale = scaleSize;
		}
	}

	[ContextMenu("test")]
	public void test()
	{
		scaleSize = footModel.transform.localScale;
	}
}
