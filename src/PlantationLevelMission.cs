/*
 * Builds a level's missions from PlantationLevelMap objects and tracks what share of their
 * triggers is finished. LoadLevelMission first clears everything from the last load. Then, for
 * each map, it makes a parent object, copies the map's land surface under it, and creates one
 * mission for each data entry that has a prefab name. Each mission is registered in missions and
 * pointed back here. FreshMissionFinishState reads those missions' number and FinishCount, and
 * runs when a mission uses up a trigger or, if enabled, every frame.
 */
using UnityEngine;
using ExtensityMethodLibrary;

using System.Collections.Generic;

public class PlantationLevelMission : MonoBehaviour
{
    public List<Transform> missionParents = new List<Transform>();
    public List<PlantationMission> missions = new List<PlantationMission>();

    public List<GameObject> landShowObjs;
    public PlantationLevelMap[] levelMaps;

    public bool autoLoad;
    public bool autoFreshMissionState;

    /// <summary>
    /// Both percents are on a 0–100 scale once FreshMissionFinishState has run.
    /// </summary>
    public float missionFinishPercent;
    public float missionOffsetFinishPercent;
    /// <summary>
    /// Extra percent added to the offset figure, so that figure reaches 100 before the real one
    /// does.
    /// </summary>
    public float percentOffset = 10;

    void Start()
    {
        if (autoLoad)
        {
            LoadLevelMission();
        }
    }

    void Update()
    {
        if (autoFreshMissionState)
        {
            FreshMissionFinishState();
        }
    }

    [ContextMenu("FreshMissionFinishState")]
    public void FreshMissionFinishState()
    {
        // Sums planned and finished counts over all missions; with no missions, or a total of
        // zero, the percents are 0.
        float total = 0;
        float nowFinish = 0;
        for (int i = 0; i < missions.Count; i++)
        {
            total += missions[i].number;
            nowFinish += missions[i].FinishCount;
        }
        missionFinishPercent = total > 0 ? nowFinish / total : 0;
        // Computed from the 0–1 ratio before scaling. With 45 of 100 finished and an offset of 10,
        // this gives 0.45 × 110 = 49.5, while missionFinishPercent becomes 45. The clamp holds the
        // offset figure at 100 once the ratio passes 100/110.
        missionOffsetFinishPercent = Mathf.Clamp(missionFinishPercent * (100 + percentOffset), 0, 100);
        missionFinishPercent *= 100;
    }



    [ContextMenu("ClearLevelMission")]
    public void ClearLevelMission()
    {
        // Missions go to the library helper by ref; then the land copies and the parent objects
        // are destroyed and their lists emptied, so the next load starts with missionParents
        // empty.
        ExtensityMethod.ClearListItemGameObject(ref missions);

        for (int i = 0; i < landShowObjs.Count; i++)
        {
            ExtensityMethod.DestroyObject(landShowObjs[i]);
        }
        landShowObjs.Clear();

        for (int i = 0; i < missionParents.Count; i++)
        {
            ExtensityMethod.DestroyObject(missionParents[i].gameObject);
        }
        missionParents.Clear();
    }

    [ContextMenu("LoadLevelMission")]
    public void LoadLevelMission()
    {
        // Because ClearLevelMission has emptied missionParents and each pass adds one, the check
        // below creates a new parent for each map on this path.
        ClearLevelMission();
        for (int i = 0; i < levelMaps.Length; i++)
        {
            Transform missionParent = null;
            if (missionParents.Count <= i)
            {
                missionParent = new GameObject("MissionMap:" + i).transform;
                missionParent.parent = this.transform;
                missionParents.Add(missionParent);

                missionParent.localPosition = Vector3.zero;
                missionParent.localEulerAngles = new Vector3(90, 0, 0);
                // The parent takes the map's local scale. The land copy below sits at the parent's
                // origin with no rotation of its own.
                missionParent.localScale = levelMaps[i].transform.localScale;
            }
            else
            {
                missionParent = missionParents[i];
            }


            List<PlantationLevelMapData> levelDatas = levelMaps[i].levelDatas;
            GameObject landShow = Instantiate(levelMaps[i].landSurface.gameObject);
            landShow.transform.parent = missionParent.transform;
            landShow.transform.localPosition = Vector3.zero;
            landShow.transform.localEulerAngles = Vector3.zero;

            landShowObjs.Add(landShow);
            for (int j = 0; j < levelDatas.Count; j++)
            {
                // Entries with a null prefab name are skipped. A name the loader does not find
                // falls back to its default prefab.
                if (levelDatas[j].prefabName != null)
                {
                    PlantationMission mission = levelMaps[i].prefabLoader.InstantiateMission(levelMaps[i].prefabLoader.GetPrefab(levelDatas[j].prefabName));
                    levelDatas[j].SetData(mission, missionParent);
                    missions.Add(mission);
                    // This back-reference lets the mission refresh the percents here when one of
                    // its triggers is used.
                    mission.levelMission = this;
                }
            }
        }
    }
}
