/*
 * Mission step in which the seated passenger leaves the dinosaur. The first trigger entry locks
 * dinosaur control and its UI, and a fade calls SetGetOffBus, which stands the rider up at movePos
 * and re-enables its character controller. One second after entry, SetPOsitionOver points the
 * camera at the rider and walks it to this node. EndWalk shows a happy face and effect, and half a
 * second later MissionComplete hands back control, UI and the countdown.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
public class GetOffNode : MissionNode
{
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
    public string cameraName="RecieveGoods";
    /// <summary>
    /// Makes the trigger act only once per node, whatever collider enters.
    /// </summary>
    bool doOnce = true;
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

        FindObjectOfType<MissionArrow>().lookTarget = transform;

    }
    public void OnTriggerEnter(Collider collider)
    {
        if (doOnce)
        {
            CarParkGameRule.single.uiCtrl.closeDinosaurContral();
            view.SetActive(false);
            doOnce = false;
            // Requires the entering collider's root to carry a DinosourMachineCon.
            dinosourMachineCon = collider.transform.root.GetComponent<DinosourMachineCon>();
            dinosourMachineCon.dinosaursControl.canContral = false;
            // SetGetOffBus is named for the fade to call. The 1 s delay below must fall after that
            // call, because SetPOsitionOver uses nPCPersonControl, which SetGetOffBus assigns.
            FadeEffect.DoFade(0.5f, gameObject, "SetGetOffBus", 0.5f);
            DOVirtual.DelayedCall(1, () =>
            {
                SetPOsitionOver();

            });
        }
    }
    public void SetGetOffBus()
    {
        // The rider is taken from the seat, which SetSitDown filled when the passenger boarded.
        nPCPersonControl = dinosourMachineCon.sit.nPCPersonControl;
        dinosourMachineCon.sit.SetStand(nPCPersonControl.fullBodyBipedIK);
        nPCPersonControl.transform.position = movePos.transform.position;
        nPCPersonControl.transform.LookAt(transform);
        // Keeps only the yaw from LookAt, so the rider stays upright.
        nPCPersonControl.transform.eulerAngles = new Vector3(0, nPCPersonControl.transform.eulerAngles.y, 0);
        nPCPersonControl.EnableControl();
    }
    public void SetPOsitionOver()
    {
        CarParkGameRule.single.ChangeCameraToTarget(cameraName,nPCPersonControl.transform);
        List<Transform> listPoint = new List<Transform>();
        listPoint.Add (transform);
        // A one-point route to this node's own transform. WalkToTarget runs StartWalk at once and
        // EndWalk on arrival.
        nPCPersonControl.WalkToTarget(listPoint.ToArray(),StartWalk,EndWalk);
    }
    public void StartWalk()
    {
        nPCPersonControl.faceTarget = false;
        // Pauses the countdown during the cutscene; MissionComplete resumes it.
        CarParkGameRule.single.startDecreaseTime = false;
    }
    public void EndWalk()
    {
        CarParkGameRule.single.ChangeCameraToNormal ();
        nPCPersonControl.faceTarget = true;
        nPCPersonControl.animator.SetTrigger("Wait");
        thinkRoot.gameObject.SetActive (true);
        nPCPersonControl.animator.SetTrigger("GetGood");

        peopleThink.sprite = happyFaceSprite;
        peopleThink.SetNativeSize();

        geteffect.Play();
        MasterAudio.PlaySound("Good_bye");
        DOVirtual.DelayedCall(0.5f, () =>
        {
            MissionComplete();

          });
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
