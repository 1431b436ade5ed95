/*
 * Mission step in which a passenger boards the dinosaur. MissionStart spawns a random NPC through
 * nPCLoaderNode, makes it face the dinosaur and attaches the thought bubble to it. On the first
 * trigger entry the dinosaur and its UI are locked, and the NPC walks to movePos. When the walk
 * ends, a fade calls SetGetOnBus to seat the NPC through DinosourSit, and MissionComplete gives
 * control back 1.5 seconds later.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;
public class GetOnNode : MissionNode
{
    public NPCLoaderNode nPCLoaderNode;
    public GameObject view;
    public GameObject movePos;
    NPCPersonControl nPCPersonControl;
    DinosourMachineCon dinosourMachineCon;
    public Sprite[] flist;
    public Sprite happyFaceSprite;
    public Sprite sadFaceSprite;

    public UnityEngine.UI.Image peopleThink;

    public ParticleSystem geteffect;
    public GameObject thinkRoot;
    bool doOnce = true;
    public string cameraName="RecieveGoods";
    // Use this for initialization
    public override void MissionInit()
    {
        base.MissionInit();

        view.SetActive(false);
        thinkRoot.gameObject.SetActive(false);

    }

    public override void MissionStart()
    {
        base.MissionStart();
        view.SetActive(true);
        thinkRoot.gameObject.SetActive(true);
        FindObjectOfType<MissionArrow>().lookTarget = transform;
        // MissionStart must run before the trigger fires, because OnTriggerEnter uses this NPC.
        nPCPersonControl = nPCLoaderNode.ADDRandomNPC();
        nPCPersonControl.faceTarget = true;
        // From here on the bubble follows the NPC.
        thinkRoot.transform.SetParent(nPCPersonControl.transform);
        peopleThink.sprite = happyFaceSprite;
        peopleThink.SetNativeSize();
    }

    public void OnTriggerEnter(Collider collider)
    {
        if (doOnce)
        {
            view.SetActive(false);
            doOnce = false;
            dinosourMachineCon = collider.transform.root.GetComponent<DinosourMachineCon>();
            dinosourMachineCon.dinosaursControl.canContral = false;
            CarParkGameRule.single.uiCtrl.closeDinosaurContral();
            CarParkGameRule.single.ChangeCameraToTarget(cameraName,nPCPersonControl.transform);
            List<Transform> listPoint = new List<Transform>();
            listPoint.Add (movePos.transform);
            // StartWalk runs inside this call; EndWalk runs once the NPC reaches movePos.
            nPCPersonControl.WalkToTarget(listPoint.ToArray(),StartWalk, EndWalk);
        }
    }
    public void StartWalk()
    {
        nPCPersonControl.faceTarget = false;
        CarParkGameRule.single.startDecreaseTime = false;
    }
    public void EndWalk()
    {
        CarParkGameRule.single.ChangeCameraToNormal ();
        nPCPersonControl.animator.SetTrigger("Wait");
        thinkRoot.gameObject.SetActive(false);
        // Seating happens through the fade, before the delayed MissionComplete below.
        FadeEffect.DoFade(0.5f, gameObject, "SetGetOnBus", 0.5f);

        DOVirtual.DelayedCall(1.5f, () =>
        {
            MissionComplete();
          });
    }
    public void FadeOver()
    {
    }
    public void SetGetOnBus()
    {
        dinosourMachineCon.sit.SetSitDown(nPCPersonControl.fullBodyBipedIK);
        // With the controller disabled the seated NPC no longer moves through it. GetOffNode turns
        // it back on.
        nPCPersonControl.DisableControl();
    }
    public override void MissionComplete()
    {
        CarParkGameRule.single.uiCtrl.openDinosaurContral();
        FindObjectOfType<MissionArrow>().lookTarget = null;
        dinosourMachineCon.dinosaursControl.canContral = true;
        CarParkGameRule.single.startDecreaseTime = true;
        base.MissionComplete();
    }
}
