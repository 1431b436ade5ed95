/*
 * A tap-to-collect button for a food item. OnBuy fires onClickEvent, hides the tip, the arrows and
 * its own image, makes the food non-physical, and flies it in two tweens: first to a raised
 * midpoint, then to targetPosition. BuyOver fires flyOverEvent, then destroys the food and this
 * button.
 */
using UnityEngine;
using System;
using DG.Tweening;
using TypeSafe;

public class ReceiveGoodUIControl : MonoBehaviour {

    public FoodInfo foodInfo;
    public Transform targetPosition;
    public GameObject tip;
    public GameObject arrows;
    public Action onClickEvent;
    public Action flyOverEvent;

    void Start(){
    }

    /// <summary>
    /// 购买按钮点击事件
    /// </summary>
    public void OnBuy(){
        if(onClickEvent != null)
        onClickEvent();

        arrows.SetActive(false);
        tip.SetActive(false);
		GetComponent<UnityEngine.UI.Image>().enabled=false;

        // The colliders become triggers and the body kinematic, so physics does not act on the
        // food while it is tweened.
        foreach (Collider col in foodInfo.GetComponentsInChildren<Collider>()) {
            col.isTrigger = true;
        }
        foodInfo.GetComponent<Rigidbody>().isKinematic = true;

        // The midpoint is raised by half the z distance to form an arc: food z 0 and target z 4
        // lift it 2 units above the average height.
        Vector3 middlePos = new Vector3((foodInfo.transform.position.x + targetPosition.position.x) / 2.0f,
            (foodInfo.transform.position.y+targetPosition.position.y)/2.0f + Mathf.Abs(foodInfo.transform.position.z - targetPosition.position.z)*0.5f,
            (foodInfo.transform.position.z + targetPosition.position.z) / 2.0f);
        foodInfo.transform.DOMove(middlePos, 0.3f).SetEase(Ease.Linear).OnComplete(sendGoodStage2);
        foodInfo.transform.DORotate(Vector3.zero, 0.5f);
		MasterAudio.PlaySound("GetGood");
    }

    /// <summary>
    /// 选中食物第二次运动（送食物阶段）
    /// </summary>
    public void sendGoodStage2() {
        foodInfo.transform.DOMove(targetPosition.position, 0.2f).SetEase(Ease.Linear).OnComplete(BuyOver);
    }

    public void BuyOver() {

        if(flyOverEvent != null) {

            flyOverEvent();
            // Cleared after firing so that a later call won't run it again.
            flyOverEvent = null;
        }
        Destroy(foodInfo.gameObject);
        Destroy(gameObject);
    }
}
