/*
 * Picks a mission prefab by name and instantiates it.
 */
using UnityEngine;

public class PlantationMissionPrefabLoader : MonoBehaviour
{
    public PlantationMission defaultPrefab;
    public PlantationMission[] prefabList;

    /// <summary>
    /// Scans all of prefabList and keeps the last entry whose name compares equal; with no match it
    /// returns defaultPrefab. A null prefabName throws at CompareTo.
    /// </summary>
    public PlantationMission GetPrefab(string prefabName)
    {
        PlantationMission prefab = defaultPrefab;

        for (int i = 0; i < prefabList.Length; i++)
        {
            if (prefabName.CompareTo(prefabList[i].name) == 0)
            {
                prefab = prefabList[i];
            }
        }

        return prefab;
    }

    public PlantationMission InstantiateMission(PlantationMission prefab)
    {
        PlantationMission instance = null;

        // A null prefab gives null instead of a new object.
        if (prefab != null)
        {
            if (instance == null)
            {
                instance = Instantiate(prefab);
            }
        }
        return instance;
    }
}
