/*
 * Places a second footprint under this transform when FootPrintCreater calls rayTerrain after its
 * own print. A downward ray of length 1 hits the layer mask, and a pooled object from
 * FootPrintManager is placed 0.1 above the hit. Its up is set to the surface normal and its yaw
 * matches this transform.
 */
using UnityEngine;

public class FootPrintFollow : MonoBehaviour
{
	public bool isprinted = false;
	public LayerMask layer;

	// 是否开始第一次起步
	public bool hasRunLeft = false;

	public bool isleft = true;
	public GameObject footModel;
	private FootPrintManager manager;
	// Use this for initialization
	public Vector3 scaleSize;
	
	void Start ()
	{
		manager = FootPrintManager.footPrint;
	}
	
	// Update is called once per frame
	void Update () {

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
