using PromotSystemLibrary;
using UnityEngine;

/// <summary>
/// A step of a level's mission chain (InGameMission), with MissionItem's states and EasyPrefab data:
/// the chain inits it and starts it in its turn; its completion hands the turn to the next step.
/// </summary>
public class MissionNode : EasyPrefabExData
{
    public bool isActive;

    public bool isComplete;

    public string nodeName = string.Empty;

    /// <summary>The chain the step belongs to; none for a step outside a chain.</summary>
    public InGameMission mission;

    public override void GetExData()
    {
        base.GetExData();
        nodeName = gameObject.name.Split(new[] { "--" }, System.StringSplitOptions.None)[0];
        RegisterValue(nodeName, "nodeName");
    }

    /// <summary>
    /// 初始化任务
    /// </summary>
    public virtual void MissionInit()
    {
        name = nodeName;
    }

    /// <summary>
    /// 开始任务
    /// </summary>
    public virtual void MissionStart()
    {
        isActive = true;
        name = nodeName + "--Running";
    }

    /// <summary>
    /// 完成任务
    /// </summary>
    public virtual void MissionComplete()
    {
        name = nodeName + "--Done";
        isActive = false;
        isComplete = true;
        if (mission != null)
        {
            mission.NodeComplete(this);
        }
    }
}
