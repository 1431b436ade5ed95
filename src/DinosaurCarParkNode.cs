/*
 * A mission step that, when started, shows its stop point and points the mission arrow at itself.
 * completeLevel posts a MissionComplete notification and completes the step, and completion clears
 * the arrow target.
 */
using UnityEngine;

public class DinosaurCarParkNode : MissionNode {

    public GameObject stopPoint;
    /// <summary>
    /// Guards completeLevel so that repeated calls post and complete only the first time.
    /// </summary>
    bool levelCompleted;

    void Start()
    {

    }

    void Update()
    {

    }

    public override void MissionInit()
    {
        base.MissionInit();
    }
    
    public override void MissionStart()
    {
        base.MissionStart();
        stopPoint.SetActive(true);

        FindObjectOfType<MissionArrow>().lookTarget = transform;
    }

    public override void MissionComplete()
    {
        FindObjectOfType<MissionArrow>().lookTarget = null;
        base.MissionComplete();
    }

    public void completeLevel(){
        if(!levelCompleted)
        {
            NotificationCenter.DefaultCenter.PostNotification(this, "MissionComplete");
            MissionComplete();
            levelCompleted = true;
        }
    }
}
