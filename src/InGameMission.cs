using System.Collections.Generic;
using GameDataEditor;
using UnityEngine;

/// <summary>
/// A level's mission chain: the level's steps (MissionNode) run one after another, in the order of the
/// level's hierarchy, the first with the level; the HUD (NodeCalculate) counts them. Also keeps the
/// targets the guide arrow can point at.
/// </summary>
public class InGameMission : MonoBehaviour
{
    public List<Transform> mainTarget = new List<Transform>();
    public List<Transform> otherTarget = new List<Transform>();
    public List<MissionNode> nodes = new List<MissionNode>();
    public int nowNode = -1;

    GDELevelDataData levelData;

    public void InitData(GDELevelDataData data)
    {
        levelData = data;
        nodes.Clear();
        nowNode = -1;
    }

    // The level is loaded right after InitData, so its steps are gathered on the next Update.
    void Update()
    {
        if (levelData != null && nowNode < 0)
        {
            StartNodes();
        }
    }

    void StartNodes()
    {
        nodes.AddRange(FindObjectsOfType<MissionNode>());
        foreach (MissionNode node in nodes)
        {
            node.mission = this;
            NodeCalculate.GetInstance.SumNode();
            // A step that started itself in its own Start is not inited or started again.
            if (!node.isActive && !node.isComplete)
            {
                node.MissionInit();
            }
        }
        StartNode(0);
    }

    void StartNode(int index)
    {
        for (nowNode = index; nowNode < nodes.Count; nowNode++)
        {
            MissionNode node = nodes[nowNode];
            if (!node.isComplete)
            {
                if (!node.isActive)
                {
                    node.MissionStart();
                }
                return;
            }
        }
    }

    /// <summary>Counts the step done; the step in turn hands the turn to the next one.</summary>
    public void NodeComplete(MissionNode node)
    {
        NodeCalculate.GetInstance.NodeChange();
        if (nowNode < nodes.Count && nodes[nowNode] == node)
        {
            StartNode(nowNode + 1);
        }
    }

    /// <summary>The nearest main target (or other target) from a place; null when there is none.</summary>
    public Transform GetNearestTarget(Transform from, bool other)
    {
        Transform nearest = null;
        foreach (Transform target in other ? otherTarget : mainTarget)
        {
            if (target != null && (nearest == null || Vector3.Distance(from.position, target.position) < Vector3.Distance(from.position, nearest.position)))
            {
                nearest = target;
            }
        }
        return nearest;
    }
}
