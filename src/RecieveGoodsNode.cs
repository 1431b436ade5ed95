/*
 * Mission step in which an NPC fetches a food item and hands it to the dinosaur. MissionStart
 * detaches the item, spawns a random NPC and shows a bubble with the food's sprite. On the first
 * trigger entry the dinosaur is locked, and the NPC picks the item up and walks to movePos.
 * EndWalk spawns a sell button that follows the item. Clicking it drops the item and plays the
 * happy reaction; when the flight to the dinosaur's bag ends, the good is added and
 * MissionComplete follows one second later.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;
public class RecieveGoodsNode : MissionNode
{
    public NPCLoaderNode nPCLoaderNode;
    public GameObject view;
    public GameObject movePos;
    NPCPersonControl nPCPersonControl;
    public FoodItem goodItem;
    FoodInfo foodInfo;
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
        goodItem.gameObject.SetActive(false);
        foodInfo = goodItem.GetComponent<FoodInfo>();

    }

    public override void MissionStart()
    {
        base.MissionStart();
        view.SetActive(true);
        // Activating the item runs FoodInfo's Awake if it has not run yet, so a random food is
        // chosen before the bubble reads its type below.
        goodItem.gameObject.SetActive(true);
        thinkRoot.gameObject.SetActive(true);
        // Detached from its parent so it no longer moves with it.
        goodItem.transform.parent = null;
        FindObjectOfType<MissionArrow>().lookTarget = transform;
        nPCPersonControl = nPCLoaderNode.ADDRandomNPC();
        nPCPersonControl.faceTarget = true;
        thinkRoot.transform.SetParent(nPCPersonControl.transform);
        // flist is indexed by the GoodType value minus one, so its sprites must be ordered by that
        // value, starting with value 1 at index 0.
        peopleThink.sprite = flist[(int)foodInfo.type - 1];
        peopleThink.SetNativeSize();
    }

    public void OnTriggerEnter(Collider collider)
    {
        if (doOnce)
        {
            CarParkGameRule.single.uiCtrl.closeDinosaurContral();
            Debug.Log("OnTriggerEnter........");
            view.SetActive(false);
            doOnce = false;
         
            dinosourMachineCon = collider.transform.root.GetComponent<DinosourMachineCon>();
            dinosourMachineCon.dinosaursControl.canContral = false;
            CarParkGameRule.single.ChangeCameraToTarget(cameraName,nPCPersonControl.transform);
            // The walk starts only in the pickup's completion callback, so the NPC carries the
            // item to movePos.
            nPCPersonControl.pickUpBox.PickUp(goodItem.interactionObject, goodItem.pivot,()=>{
                 List<Transform> listPoint = new List<Transform>();
                listPoint.Add (movePos.transform);
                nPCPersonControl.WalkToTarget(listPoint.ToArray(), StartWalk, EndWalk);
            });
        }
    }
    public void StartWalk()
    {
        nPCPersonControl.faceTarget = false;
        CarParkGameRule.single.startDecreaseTime = false;
        Debug.Log("StartWalk............");
    }
    public void EndWalk()
    {
        Debug.Log("EndWalk............");
        CarParkGameRule.single.ChangeCameraToNormal();

        ShowChooseGoods();
        nPCPersonControl.animator.SetTrigger("Wait");
    }

    public void ShowChooseGoods()
    {
        var sellButton = Instantiate(Resources.Load("SellGoodsButton")) as GameObject;
        sellButton.GetComponent<SceneUIItem>().target = goodItem.transform;
        var sellControl = sellButton.GetComponent<ReceiveGoodUIControl>();
        sellControl.foodInfo = foodInfo;
       sellControl.targetPosition = dinosourMachineCon.dinosaurBag.leftPos;
       // On click, only the drop and the reaction happen; the good is added later, when the flight
       // ends.
       sellControl.onClickEvent = () =>
       {
            nPCPersonControl.pickUpBox.Drop();
            nPCPersonControl.animator.SetTrigger("GetGood");
        peopleThink.sprite = happyFaceSprite;
        peopleThink.SetNativeSize();
        geteffect.Play();
        MasterAudio.PlaySound("Good_bye");
        MasterAudio.PlaySound("Buy");

       };
       sellControl.flyOverEvent=()=>{
        // The bag is filled when the flight ends, and MissionComplete runs 1 s after that.
        dinosourMachineCon.dinosaurBag.ADDGood(foodInfo.type);
        DOVirtual.DelayedCall(1, () =>
        {
            MissionComplete();

          });
       };


    }
    public override void MissionComplete()
    {
        CarParkGameRule.single.uiCtrl.openDinosaurContral();
        FindObjectOfType<MissionArrow>().lookTarget = null;
        // Returns control to the dinosaur that entered the trigger.
        dinosourMachineCon.dinosaursControl.canContral = true;
        CarParkGameRule.single.startDecreaseTime = true;
        base.MissionComplete();
    }
}
