/*
 * Counts down a mission's trigger colliders as they are used up. GetMissionTriggers fills the list
 * with child colliders that are triggers and sets number to that count. SubOne removes a used
 * collider, disables it and, when a level mission is linked, has it recompute its percents.
 */
using UnityEngine;

using System.Collections.Generic;

public class PlantationMission : MonoBehaviour
{
    public PlantationLevelMission levelMission;
    public List<Collider> missionTrigger;
    public int number = 11;

    public bool disactiveFinishTrigger = true;

    public int FinishCount
    {
        // E.g. a number of 11 with 4 triggers left gives 7.
        get { return number - missionTrigger.Count; }
    }

    void Start()
    {
    }

    public void SubOne(Collider target)
    {
        // Colliders not in the list, including ones already removed, are ignored, so each trigger
        // counts once.
        if (missionTrigger.Contains(target))
        {
            target.enabled = false;
            missionTrigger.Remove(target);
            if (disactiveFinishTrigger)
            {
                target.gameObject.SetActive(false);
            }
            if (levelMission != null)
            {
                levelMission.FreshMissionFinishState();
            }
        }
    }

    [ContextMenu("GetMissionTriggers")]
    public void GetMissionTriggers()
    {
        missionTrigger.Clear();
        missionTrigger.AddRange(base.gameObject.GetComponentsInChildren<Collider>());
        for (int i = 0; i < missionTrigger.Count; i++)
        {
            if (!missionTrigger[i].isTrigger)
            {
                missionTrigger.RemoveAt(i);
                // Step back after RemoveAt so the item that moved into slot i is checked too.
                i--;
            }
        }
        number = missionTrigger.Count;
    }
}
