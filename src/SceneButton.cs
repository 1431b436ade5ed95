/*
 * Drives one map-selection tile. It loads the map's record by key, shows its name, prices and
 * icon, and toggles the lock and purchase controls from the record's unlocked flag. A first tap
 * selects the tile, and a second tap on an unlocked map enters it. Buying with in-game money or
 * through the SDK sets the flag, makes the map current and reloads the tile.
 */
using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;
using milaTor.Widget;
using milaTor.Widget.Extensions;
using DarkTonic.MasterAudio;

public class SceneButton : SDKComponent {

	public Text sceneName;

	public Text needCoin;

	public Text needCoin2;

	public Text needMoney;

	public Image view;

	public Image lockImage;

	public Image outLine;

	public GameObject buyButton;

	public GameObject buyButton2;

	public GDESceneDataData data;

	public GameObject WatchADsReward;

	public int mapNumber;

	public bool isChoosed = false;

	public GameObject tapToEnter;


	
	/// <summary>
	/// Registers for both notifications, then starts the tile unselected before Start loads its
	/// data.
	/// </summary>
	void Awake(){
		NotificationCenter.DefaultCenter.AddObserver( this, "FreashSceneChoose");
		NotificationCenter.DefaultCenter.AddObserver( this, "SceneSetUnchoosed");
		SceneSetUnchoosed();
	}

	void Start(){
		// The tile shows the map "scene" + mapNumber.
		LoadData("scene" + mapNumber);
	}

	/// <summary>
	/// Marks the map unlocked, makes it the user's current scene, refreshes the tile and posts
	/// FreashSceneChoose.
	/// </summary>
	public void SuccessFullyUpgradeCars(){
		data.isunlcok = true;
		Main.Sington().GetUserData().nowScene = data.Key;
		LoadData(data.Key);
		MasterAudio.PlaySound("Buy");
		NotificationCenter.DefaultCenter.PostNotification( this, "FreashSceneChoose");
	}

	/// <summary>
	/// The lines after TryGetCustom read data without a check, so the key must exist. The purchase
	/// controls are then reparented to the tile's parent at unit scale, which lets SetChoosed place
	/// them on shared markers.
	/// </summary>
	public void LoadData(string key){
		Main.Sington().GetGameDate().TryGetCustom(key, out data);
		view.sprite = Resources.Load<Sprite>("Icon/" + data.viewImage);
		needCoin.text = ""+ data. money;

		needCoin2.text = ""+ data.money;
		needMoney.text  = "$"+data.usd;
		sceneName.text = data.sceneShowName.ToUpper();
		CheckState();

		buyButton.transform.parent = this.transform.parent;

		buyButton2.transform.parent = this.transform.parent;
		WatchADsReward.gameObject.transform.parent = this.transform.parent;
		buyButton.transform.localScale = new Vector3(1,1,1);

		buyButton2.transform.localScale = new Vector3(1,1,1);
		WatchADsReward.transform.localScale = new Vector3(1,1,1);
	}
	
	/// <summary>
	/// A locked map shows the lock icon, buyButton2 and the ad reward, and leaves buyButton
	/// inactive.
	/// </summary>
	public void CheckState(){
		if (this.data.isunlcok) {
			lockImage.gameObject.SetActive(false);
			buyButton.SetActive(false);
			buyButton2.SetActive(false);
			WatchADsReward.gameObject.SetActive(false);
		}else{
			lockImage.gameObject.SetActive(true);
			buyButton.SetActive(true);
			buyButton.SetActive(false);
			buyButton2.SetActive(true);
			WatchADsReward.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// On an unchosen tile, the first tap posts SceneSetUnchoosed and then selects this tile. On a
	/// chosen, unlocked tile, a tap sets the current scene and opens level select, or in free mode
	/// loads "ingame" directly. A tap on a chosen, locked tile does nothing.
	/// </summary>
	public void OnClick(){
		if (isChoosed) {

			if (this.data.isunlcok) {
				Main.Sington().GetUserData().nowScene = data.Key;
				NotificationCenter.DefaultCenter.PostNotification( this, "FreshView");
				if(!ModeInfo.GetSington().IsInFreeMode()){
					WidgetManager.Instance.Pop();
					"LevelSelect".ShowTween();
					GameObject.FindObjectOfType<LevelPanel>().isOpen = true;
				}else{
				
					Loading.LoadScene ("ingame", "Loading");
				}

			}


		}else{
			NotificationCenter.DefaultCenter.PostNotification( this, "SceneSetUnchoosed");
			SetChoosed();
		}


	}

	/// <summary>
	/// A locked map moves its offers to the BuyPosition markers. An unlocked map shows the outline
	/// and tap prompt and parks the offers at y = -100000.
	/// </summary>
	public void SetChoosed(){
		isChoosed = true;
		if (data == null)
			return;
		if (data.isunlcok == false) {
			outLine.gameObject.SetActive( false);
			buyButton2.transform.position = GameObject.Find("BuyPosition2").transform.position;
			WatchADsReward.gameObject.transform.position = GameObject.Find("BuyPosition1").transform.position;

		}else{
			tapToEnter.gameObject.SetActive(true);
			outLine.gameObject.SetActive( true);
			buyButton2.transform.position = new Vector3(0,-100000,0);
			WatchADsReward.gameObject.transform.position = new Vector3(0,-100000,0);
		}

	}

	/// <summary>
	/// Runs from Awake and on the SceneSetUnchoosed notification, parking all three purchase
	/// controls.
	/// </summary>
	public void SceneSetUnchoosed(){
		isChoosed = false;
		tapToEnter.gameObject.SetActive(false);
		outLine.gameObject.SetActive( false);
		buyButton.transform.position = new Vector3(0,-100000,0);
		buyButton2.transform.position = new Vector3(0,-100000,0);
		WatchADsReward.gameObject.transform.position = new Vector3(0,-100000,0);
	}

	public void OnBuy(){
			BuyYes();
	}
	public void OnBuyByRealMoney(){
		Debug.Log(data.paykey);
		SDKManager.Instance().BillItem(this, data.paykey);
	}

	public override void BuySucceeded ()
	{
		base.BuySucceeded();
		data.isunlcok = true;
		Main.Sington().GetUserData().nowScene = data.Key;
		LoadData(data.Key);
		MasterAudio.PlaySound("Buy");
		NotificationCenter.DefaultCenter.PostNotification( this, "FreashSceneChoose");
		SuccessFullyUpgradeCars ();
	}

	
	/// <summary>
	/// With 500 money and a price of 300, money drops to 200 and the map unlocks. With only 200
	/// money, an info window offers the GoShop callback instead.
	/// </summary>
	void BuyYes(){
		if (Main.Sington().GetUserData().money >= data.money   ) {
			Main.Sington().GetUserData().money -= data.money;
			data.isunlcok = true;
			Main.Sington().GetUserData().nowScene = data.Key;
			LoadData(data.Key);
			MasterAudio.PlaySound("Buy");
			NotificationCenter.DefaultCenter.PostNotification( this, "FreashSceneChoose");

		}else{
			InfoWindowsCtrl.AddInfo(gameObject, "Not enough cash!\nDo you wanna buy some?", "GoShop", false);
		}
		

	}

	void GoShop(){
		WidgetManager.Instance.Push(WidgetName.ShopPanle);
	}
	
}
