/*
 * A mission step that, on start, posts a MissionComplete notification through the default
 * NotificationCenter and then completes itself within the same call.
 */
using UnityEngine;

public class CompleteLevelNode : MissionNode
{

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
        NotificationCenter.DefaultCenter.PostNotification(this, "MissionComplete");
      
        MissionComplete();
    }

    public override void MissionComplete()
    {
        base.MissionComplete();
       
    }

  
}
