using UnityEngine;

/// <summary>
/// Second stamp point that the creater triggers; it has no trigger handling of its own.
/// </summary>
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
		// Casts 1 unit down; on a miss no print is taken from the pool.
		if (Physics.Raycast(ray, out hitData, 1f, layer))
		{
			GameObject obj = manager.createFootPrint();
			// The 0.1 lift keeps the print from z-fighting with the surface.
			obj.transform.position = hitData.point+new Vector3(0,0.1f,0);
			float rotaPar = transform.rotation.eulerAngles.y;
			obj.transform.up = hitData.normal;
			// Brings the yaw back to this object's heading after the tilt to the ground normal.
			obj.transform.Rotate(0,-(obj.transform.rotation.eulerAngles.y-rotaPar),0,Space.Self);
			obj.transform.localScale = scaleSize;
		}
	}

	[ContextMenu("test")]
	public void test()
	{
		// Editor helper that copies the model's current scale into scaleSize.
		scaleSize = footModel.transform.localScale;
	}
}
