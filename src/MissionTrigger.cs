/*
 * A large trigger zone that drives one MissionItem. A CarGreatTrigger-layer collider entering
 * shows and starts the mission. Exiting schedules a hide after delayInvokeTime, and re-entering
 * cancels that hide. Entries are ignored for the first 3 seconds, counted down in Update.
 */
using UnityEngine;
using TypeSafe;

public class MissionTrigger : MonoBehaviour
{


    public MissionItem targetMissionItem;


    public bool isPlayerIn;


    /// <summary>
    ///  延迟关闭时间，防止车进去后出来又立刻进去，会反复rest
    /// </summary>
    public float delayInvokeTime = 10f;

    float delayStartTime = 3 ;

    private void OnTriggerEnter(Collider other)
    {
        //延迟启动
        if (delayStartTime >= 0)
            return;


        if (other.gameObject.layer == (int)SRLayers.CarGreatTrigger)
        {
            // Cancels any pending hide from an earlier exit.
            CancelInvoke("DelayHideMission");
            isPlayerIn = true;
            StartMission();
        }
    }



    private void OnTriggerExit(Collider other)
    {

        if (other.gameObject.layer == (int)SRLayers.CarGreatTrigger)
        {
            isPlayerIn = false;
            HideMission();
        }

    }


    public void Update()
    {
        if (delayStartTime >= 0)
        {
            delayStartTime -= Time.deltaTime;
        }
    }



    public void StartMission()
    {
        // Show runs before Start, so subclasses refresh content, such as food, before MissionStart
        // turns it on.
        targetMissionItem.ShowMission();
        targetMissionItem.MissionStart();
    }


    public void HideMission()
    {
        CancelInvoke("DelayHideMission");
        Invoke("DelayHideMission", delayInvokeTime);
    }

    void DelayHideMission()
    {

        // Hides only if the car has not come back in the meantime.
        if (!isPlayerIn)
        {
            targetMissionItem.HideMission();
        }
    }


}
