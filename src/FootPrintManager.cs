/*
 * Owns the footprint objects for every creator in a list kept oldest first, plus the isLeft flag
 * the creators share to alternate feet. createFootPrint instantiates footModel until poolSize
 * objects exist, then reuses the oldest. A coroutine runs every updateTime seconds and moves the
 * oldest below the scene once useSize are in use. The model is picked from the current vehicle's
 * footClass 0.5 s after Start. It is picked again when the FreshFootPrint notification reports a
 * changed class, which also destroys all existing prints.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FootPrintManager : MonoBehaviour
{
	   // 对象池最大数量
	public int poolSize = 16;
	// 达到此数量时移走最早的脚印
	public int useSize = 15;

	public float updateTime = 0.5f;

	public List<GameObject> footPrintPool;
	
	public static FootPrintManager footPrint;

	public bool isLeft;
	//产生脚印的目标

	public GameObject footModel;
	public GameObject triangleFootModel;
	public GameObject circularFootModel;

	private footPrintClass nowfootPrintClass;
	
	
	void Start () {

		 StartCoroutine("updatePool");
		 footPrint = this;
		 Invoke("Init",0.5f);
		 NotificationCenter.DefaultCenter.AddObserver(this, "FreshFootPrint");
	}
	
	public void Init()
	{
		if (UserVehicles.GetSington().nowUserCar == null)
			return;
		nowfootPrintClass = UserVehicles.GetSington().nowUserCar.GetComponent<PartyBus>().footClass;
		if (UserVehicles.GetSington().nowUserCar.GetComponent<PartyBus>().footClass == footPrintClass.category1)
		{
			footModel = triangleFootModel;
		}
		else
		{
			footModel = circularFootModel;
		}
	}

	[ContextMenu("FreshFootPrint")]
	public void FreshFootPrint()
	{
		if (UserVehicles.GetSington().nowUserCar == null)
			return;
		if (nowfootPrintClass != UserVehicles.GetSington().nowUserCar.GetComponent<PartyBus>().footClass)
		{
			nowfootPrintClass = UserVehicles.GetSington().nowUserCar.GetComponent<PartyBus>().footClass;
			if (UserVehicles.GetSington().nowUserCar.GetComponent<PartyBus>().footClass == footPrintClass.category1)
			{
				footModel = triangleFootModel;
			}
			else
			{
				footModel = circularFootModel;
			}
			for (int i = 0; i < footPrintPool.Count; i++)
			{
				Destroy(footPrintPool[i].gameObject);
			}
			footPrintPool.Clear();
			
		}
	}
	

	public GameObject createFootPrint()
	{
		
		GameObject footPrintObject=null;
		
		if (footPrintPool.Count < poolSize)
		{
			footPrintObject = Instantiate(footModel);
		}
		else
		{
			// When the pool is full, the oldest print at index 0 is taken out and appended again,
			// so with 16 in use it becomes the newest.
			footPrintObject = footPrintPool[0];
			footPrintPool.RemoveAt(0);
		}
		
		footPrintPool.Add(footPrintObject);
		return footPrintObject;
	}

	public void addFootPrint(GameObject footPrintObject)
	{
		footPrintPool.Add(footPrintObject);
	}

	public void reduceFootPrint()
	{
		// Only index 0 is hidden, and it is also the next one reused, so repeated ticks keep
		// hiding the same print until a new one is created.
		footPrintPool[0].transform.position = new Vector3(0,-1000,0);
	}

	private IEnumerator updatePool()
	{
		while (true)
		{
			yield return new WaitForSeconds(updateTime);
			if (footPrintPool.Count >=useSize)
			{
				reduceFootPrint();
			}
		}
	}
}
