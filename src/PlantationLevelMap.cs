/*
 * Editor action that records every PlantationMission under TileSystemRoot into levelDatas. It then
 * copies the root's transform onto this object and stores the root's name, so the layout can be
 * rebuilt later.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlantationLevelMap : MonoBehaviour
{
    public List<PlantationLevelMapData> levelDatas = new List<PlantationLevelMapData>();
    public PlantationMissionPrefabLoader prefabLoader;
    public GameObject TileSystemRoot;
    public GameObject landSurface;
    public string titleSystemRootName;

    [ContextMenu("SaveLevelMission")]
    public void SaveLevelMission()
    {
        List<PlantationMission> missions = new List<PlantationMission>();
        missions.AddRange(TileSystemRoot.GetComponentsInChildren<PlantationMission>());
        levelDatas.Clear();
        for (int i = 0; i < missions.Count; i++)
        {
            PlantationLevelMapData missionData = new PlantationLevelMapData();
            missionData.GetData(missions[i]);
            levelDatas.Add(missionData);
        }

        // The root's local position is written as this object's world position.
        transform.position = TileSystemRoot.transform.localPosition;
        transform.rotation = TileSystemRoot.transform.rotation;
        transform.localScale = TileSystemRoot.transform.localScale;
        titleSystemRootName = TileSystemRoot.name;
    }
}
