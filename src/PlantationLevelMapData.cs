/*
 * Stores one mission's placement and prefab name. useParent is private and starts true, so
 * position comes from the mission's parent and rotation from the mission itself. SetData reparents
 * the mission and applies the stored local values.
 */
using System;
using UnityEngine;


[Serializable]
public class PlantationLevelMapData
{
    public Vector3 localPositon;
    public Vector3 localRotation;
    public string prefabName;

    bool useParent = true;
	public void GetData(PlantationMission target)
	{
	    if (useParent)
	    {
	        localPositon = target.transform.parent.localPosition;
	        localRotation = target.transform.localRotation.eulerAngles;
	        prefabName = target.name;
	    }
	    else
	    {
	        localPositon = target.transform.localPosition;
	        localRotation = target.transform.localRotation.eulerAngles;
	        prefabName = target.name;
        }
	}

	public void SetData(PlantationMission target, Transform targetParent)
	{
	    // Reparenting first lets the stored values apply in the new parent's space.
	    target.transform.parent = targetParent;
		target.transform.localPosition = localPositon;
		target.transform.localRotation = Quaternion.Euler(localRotation);
	}
}
