/*
 * Base mission state machine whose fields are saved through EasyPrefabExData. The flags isActive,
 * isComplete and isWait hold the state. The GameObject name mirrors it as nodeName plus
 * "--Running", "--Done" or "--Wait". Start calls MissionInit. MissionStart activates unless the
 * item is waiting, and MissionComplete marks it done and enters wait. Update counts the cooldown
 * down and then calls MissionReset, which runs MissionInit again. Subclasses supply ShowMission
 * and HideMission.
 */
using PromotSystemLibrary;
using System.Collections.Generic;
using UnityEngine;

public class MissionItem : EasyPrefabExData
{


#region 额外用于存储的变量
    public int ID;

    public bool isActive;

    public bool isComplete;

    public bool isWait;

    public float realWaitResetTime;

    public string nodeName = string.Empty;
#endregion

    /// <summary>
    /// 等冷却时间后，Mission会重置为可用状态，改上了Wait状态
    /// </summary>
    public float waitResetTime = 10f;
    

    public void Update()
    {

        if (isWait)
        {
            // Counting goes on while the time is at or above zero, so the reset fires on the first
            // frame after it drops below zero. A value of 10 gives about 10 seconds.
            if (realWaitResetTime >= 0)
            {
                realWaitResetTime -= Time.deltaTime;
            }
            else
            {
                isWait = false;
                MissionReset();

            }
        }

    }


    public override void GetExData()
    {
        base.GetExData();

        // The current object name, without a state suffix such as "--Running", becomes the base name.
        nodeName = gameObject.name.Split(new[] { "--" }, System.StringSplitOptions.None)[0];

        this.RegisterValue(nodeName, "nodeName");
        // Registers nodeName and waitResetTime under their field names so they are stored with the
        // prefab data.
        this.RegisterValue(waitResetTime, "waitResetTime");
    }

    public override void SetExData(List<EasyPrefabsStringData> list)
    {
        base.SetExData(list);
    }

    // Use this for initialization
    public void Start ()
    {


        MissionInit();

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

        if(!isWait)
        {
            isActive = true;
            name = nodeName + "--Running";
        }


    }
    /// <summary>
    /// 完成任务
    /// </summary>
    public virtual void MissionComplete()
    {
        name = nodeName + "--Done";
        isActive = false;
        isComplete = true;

        //开始冷却计时

        SetWait();

    }

    /// <summary>
    /// 重置任务
    /// </summary>
    public virtual void MissionReset()
    {
        name = nodeName;
        MissionInit();

    }


    /// <summary>
    /// 隐藏任务
    /// </summary>
    public virtual void HideMission()
    {
    }

    /// <summary>
    /// 显示任务
    /// </summary>
    public virtual void ShowMission()
    {
    }

    public virtual void SetWait()
    {
        name = nodeName + "--Wait";
        // Each call restarts the countdown from the full waitResetTime.
        realWaitResetTime = waitResetTime;

        isWait = true;
    }


    /// <summary>
    /// Clones a template under the given parent, activates the clone and zeroes its local position
    /// and rotation with unit scale.
    /// </summary>
    public GameObject CopyObj(GameObject _obj, Transform _parent)
    {
        GameObject go = Instantiate(_obj);

        go.transform.SetParent(_parent);
        go.SetActive(true);

        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        go.transform.localEulerAngles = Vector3.zero;

        return go;
    }
}
