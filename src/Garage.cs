/*
 * Runs the garage screen, where the player browses cars, buys or unlocks them, upgrades them and
 * picks paints before starting play. Start loads every "Car" record from game data into cars,
 * creates one display model per record in carShows under busSpace, and selects the index matching
 * the user's saved car. The shared index nowCar picks the car that every handler reads or changes,
 * and nearly all of them finish by calling FreashPage to redraw the model, lock state, buy buttons
 * and stat bars. Cars are unlocked with in-game money, through SDK billing that reports back via
 * BuySucceeded, or through a rewarded ad that ends in watchevent.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using milaTor.Widget;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using PromotSystemLibrary;
using UnityEngine;
using UnityEngine.UI;

public class Garage : SDKComponent
{
	/// <summary>
	/// Index into both cars and carShows. The two lists are filled in the same order, so one index
	/// addresses both, and it must stay between 0 and cars.Count - 1 before FreashPage or GetNowCar
	/// runs.
	/// </summary>
	public int nowCar;

	/// <summary>
	/// Car records in the order GetKeysBySchema returns their keys.
	/// </summary>
	public List<GDECarData> cars = new List<GDECarData>();

	public FruitsBar fruitbar;

	/// <summary>
	/// One instantiated display model per car, parallel to cars.
	/// </summary>
	public List<GameObject> carShows = new List<GameObject>();

	public Transform busSpace;

	public Transform ccamera;

	public GameObject rightButton;

	public GameObject leftButton;

	public Text carNeed;

	public ItemListCtrl paints;

	public ItemListCtrl wheels;

	public ItemListCtrl borads;

	public ItemListCtrl carshowlist;

	public Image speedLevel;

	public Image speedMaxLevel;

	public Image handlLevel;

	public Image handlMaxLevel;

	public Image level;

	public Image speedLevel1;

	public Image speedMaxLevel1;

	public Image handlLevel1;

	public Image handlMaxLevel1;

	public Text upDateNeedMoney;

	public Text fullDateNeedMoney;

	/// <summary>
	/// Records whether the "CarLock" tween is showing, so FreashPage calls ShowTween or HideTween
	/// only when the lock state actually changes.
	/// </summary>
	private bool isnowPageLock;

	public bool unlockEveryThing;

	public GameObject animoney;

	public EnhancedScroller buyCarScroller;

	public EnhancedScroller paintScroller;

	public BuyCarControl CarControl;

	public PaintItemControl paintItemControl;

	public Button cashBuyCarButton;

	public Button realMoneyBuyCarButton;

	public Button claimCarButton;

	public Button watchadButton;

	public Text realMoneyBuyCarText;

	public LevelPanel levelPanel;

	public UnlockAnimate unlockAnimate;

	public RewardWatchAdButton watchadcar;

	public Text carNeedMoney;

	public ThreeStateButton firstBuyGift;

	private void Start()
	{
		// When an ad is available, clicking starts it through OnClickWatchVideo, and a finished ad
		// calls watchevent.
		watchadcar.availableActionButton = OnClickWatchVideo;
		watchadcar.finishWatchAdAction = watchevent;
		List<string> carKeys = Main.Sington().GetKeysBySchema("Car");
		for (int i = 0; i < carKeys.Count; i++)
		{
			GDECarData car;
			// The result is added whether or not TryGetCustom finds the key, which keeps cars
			// aligned with carKeys.
			GDEDataManager.DataDictionary.TryGetCustom<string, object, GDECarData>(carKeys[i], out car);
			cars.Add(car);
		}
		for (int j = 0; j < cars.Count; j++)
		{
			GameObject carShow = UnityEngine.Object.Instantiate(Resources.Load("ShowBus/" + cars[j].toshow)) as GameObject;
			carShow.transform.SetParent(busSpace, worldPositionStays: false);
			carShows.Add(carShow);
			// If no key matches the saved car, nowCar keeps whatever value it already had.
			if (cars[j].Key == Main.Sington().GetUserData().nowcar)
			{
				nowCar = j;
			}
		}
		FreashPage();
		// carsClick redraws the page a second time only when the Cars tab is not already active.
		carsClick();
		// Scrolls the car list to the selected car 0.2 seconds later rather than inside Start.
		DOVirtual.DelayedCall(0.2f, delegate
		{
			CarControl.JumpTo(nowCar);
		});
		buyCarScroller.DragEndEvent += BuyCarDragEnd;
		paintScroller.DragEndEvent += PaintDragEnd;
		// Each notification name matches the private handler method of the same name.
		NotificationCenter.DefaultCenter.AddObserver(this, "ChangeColor");
		NotificationCenter.DefaultCenter.AddObserver(this, "ChangeBoard");
		NotificationCenter.DefaultCenter.AddObserver(this, "ChangeCar");
		// Shows the tip once. The PlayerPrefs counter rises only when the tip really appears, so a
		// blocked attempt is retried on a later visit.
		if (FirstPurchaseSingleton.instance != null && PlayerPrefs.GetInt("ShowGarageTip1", 0) < 1 && FirstPurchaseSingleton.instance.CheckButtonState())
		{
			Invoke("ShowGarageTip1", 1f);
		}
	}

	public void OnClickWatchVideo(RewardWatchAdButton targetButton)
	{
		SDKManager.Instance().WatchRewardAd(targetButton);
	}

	private void watchevent()
	{
		// Unlocks whichever car is selected when the ad finishes, not necessarily the one selected
		// when it started.
		cars[nowCar].isunlcok = true;
		NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
		FreashPage();
	}

	[ContextMenu("ShowGarageTip1")]
	public void ShowGarageTip1()
	{
		// The tip appears only when no widget is stacked over the garage.
		if (WidgetManager.Instance.nowStackSize == 0)
		{
			UnityEngine.Object.Instantiate(Resources.Load("Garege_Tip1"));
			PlayerPrefs.SetInt("ShowGarageTip1", PlayerPrefs.GetInt("ShowGarageTip1", 0) + 1);
		}
	}

	public void OnRealMoneyBuy()
	{
		// The purchase result comes back through BuySucceeded.
		SDKManager.Instance().BillItem(this, GetNowCar().buycarkeykey);
	}

	public void OnAdNoAvailable()
	{
	}

	public override void BuySucceeded()
	{
		base.BuySucceeded();
		// The guard stops a repeated success callback from replaying the sound and refresh for a
		// car that is already unlocked.
		if (!GetNowCar().isunlcok)
		{
			GetNowCar().isunlcok = true;
			NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
			FreashPage();
			MasterAudio.PlaySound("Buy");
		}
	}

	public void BuyCarDragEnd(int carIndex)
	{
		// The scroller reports the index of the car it settled on.
		nowCar = carIndex;
		FreashPage();
		paintItemControl.FreshView(true);
		unlockAnimate.shake();
	}

	public void PaintDragEnd(int paintIndex)
	{
		// Looks for the paint's cell among active cell views 3 and then 2, and clicks the first
		// whose resource matches. At least four cells must be active, and if neither matches, no
		// click happens.
		GDEItemData paint = cars[nowCar].paint_list[paintIndex];
		CarItemsView carItemsView = paintScroller.activeCellViews[3] as CarItemsView;
		if (carItemsView._data.resouce == paint.resouce)
		{
			carItemsView.type = CarItemsView.ItemType.paint;
			carItemsView.OnClick();
		}
		else
		{
			CarItemsView carItemsView2 = paintScroller.activeCellViews[2] as CarItemsView;
			if (carItemsView2._data.resouce == paint.resouce)
			{
				carItemsView2.type = CarItemsView.ItemType.paint;
				carItemsView2.OnClick();
			}
		}
		FreashPage();
	}

	public void UnloclAllCarComponent()
	{
		// Unlocks every paint, wheel and board of the current car without redrawing the page.
		for (int i = 0; i < GetNowCar().paint_list.Count; i++)
		{
			GetNowCar().paint_list[i].isunlcok = true;
		}
		for (int j = 0; j < GetNowCar().wheel_list.Count; j++)
		{
			GetNowCar().wheel_list[j].isunlcok = true;
		}
		for (int k = 0; k < GetNowCar().borad_list.Count; k++)
		{
			GetNowCar().borad_list[k].isunlcok = true;
		}
	}

	public void UpgradeFullySuccess()
	{
		// Raises the level by one at no cash cost. FreashPage hides the upgrade button once the
		// level reaches 5.
		cars[nowCar].nowLevel++;
		FreashPage();
		MasterAudio.PlaySound("DinosaurScream");
	}

	public void Play()
	{
		// Saves the selected car's Key as the user's current car before leaving. Free mode loads
		// the game scene directly, and other modes open level selection.
		Main.Sington().GetUserData().nowcar = GetNowCar().Key;
		NotificationCenter.DefaultCenter.PostNotification(this, "setNoChoosed");
		if (!ModeInfo.GetSington().IsInFreeMode())
		{
			WidgetManager.Instance.Pop(isWithTween: true);
			milaTor.Widget.UITween.ShowTween("LevelSelect", true);
			UnityEngine.Object.FindObjectOfType<LevelPanel>().Open();
		}
		else
		{
			Loading.LoadScene("ingame", "Loading");
		}
	}

	private void ChangeColor(NotificationCenter.Notification note)
	{
		// An unlocked paint is applied, while a locked one is stored only as temppaint and
		// triggers a separate preview refresh.
		if (((CarItemsView)note.sender)._data.isunlcok)
		{
			GetNowCar().nowpaint = ((CarItemsView)note.sender)._data;
			NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
		}
		else
		{
			GetNowCar().temppaint = ((CarItemsView)note.sender)._data;
			NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface_Temp_Color");
		}
		MasterAudio.PlaySound("Paint");
	}

	private void ChangeWheel(NotificationCenter.Notification note)
	{
		GetNowCar().nowwheel = ((ItemBuyButton)note.sender).data;
		NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
		MasterAudio.PlaySound("WheelUpdate");
	}

	private void ChangeBoard(NotificationCenter.Notification note)
	{
		NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
		MasterAudio.PlaySound("WheelUpdate");
	}

	private void ChangeCar(NotificationCenter.Notification note)
	{
		// Strips the first 8 characters of toshow, parses the rest as a 1-based number and
		// converts it to an index. A suffix of "3" selects index 2, while a failed parse writes 0
		// and so gives -1.
		int.TryParse(((ItemBuyButton)note.sender).cdata.toshow.Remove(0, 8), out nowCar);
		nowCar--;
		FreashPage();
	}

	public GDECarData GetNowCar()
	{
		// No bounds check is made here; nowCar must already be valid.
		return cars[nowCar];
	}

	public void OnBack()
	{
		// Back works in order of precedence: close the top widget, otherwise hide an open level
		// panel, otherwise change to the "Cover" scene.
		if (WidgetManager.Instance.nowStackSize >= 1)
		{
			WidgetManager.Instance.Pop(isWithTween: true);
			if (firstBuyGift.choosed)
			{
				firstBuyGift.SetChoosed(chosen: false);
			}
			NotificationCenter.DefaultCenter.PostNotification(this, "setNoChoosed");
		}
		else if (levelPanel.isOpen)
		{
			milaTor.Widget.UITween.HideTween("LevelSelect", true);
			levelPanel.isOpen = false;
		}
		else
		{
			ChangeScene.StartChange("Cover", 2f);
		}
	}

	private void FreashPage()
	{
		CarControl.freshData();
		paintItemControl.FreshView(false);
		for (int i = 0; i < carShows.Count; i++)
		{
			carShows[i].gameObject.SetActive(value: false);
		}
		carShows[nowCar].gameObject.SetActive(value: true);
		if (cars[nowCar].isunlcok)
		{
			if (isnowPageLock)
			{
				UITween.HideTween("CarLock");
				isnowPageLock = false;
			}
		}
		else
		{
			// buycarneedrealmoney also marks the unlock route: "gift" shows only the claim button,
			// "watchad" only the ad button, and any other value is treated as a price shown after
			// "$" next to the cash button.
			if (cars[nowCar].buycarneedrealmoney == "gift")
			{
				claimCarButton.gameObject.SetActive(value: true);
				cashBuyCarButton.gameObject.SetActive(value: false);
				realMoneyBuyCarButton.gameObject.SetActive(value: false);
				watchadButton.gameObject.SetActive(value: false);
			}
			else if (cars[nowCar].buycarneedrealmoney == "watchad")
			{
				watchadButton.gameObject.SetActive(value: true);
				claimCarButton.gameObject.SetActive(value: false);
				cashBuyCarButton.gameObject.SetActive(value: false);
				realMoneyBuyCarButton.gameObject.SetActive(value: false);
			}
			else
			{
				cashBuyCarButton.gameObject.SetActive(value: true);
				realMoneyBuyCarButton.gameObject.SetActive(value: true);
				watchadButton.gameObject.SetActive(value: false);
				claimCarButton.gameObject.SetActive(value: false);
			}
			if (!isnowPageLock)
			{
				UITween.ShowTween("CarLock");
				isnowPageLock = true;
			}
			// Posted on every refresh while the selected car is locked, not only when the lock
			// first appears.
			NotificationCenter.DefaultCenter.PostNotification(this, "ResetCamera");
		}
		upDateNeedMoney.text = string.Empty + cars[nowCar].upDateMoney;
		if (cars[nowCar].nowLevel >= 5)
		{
			UITween.HideTween("UpgradeButton");
		}
		else
		{
			UITween.ShowTween("UpgradeButton");
		}
		// Bars use level-scaled stats, where level 5 is the maximum. With speed 4, speedAdd 1 and
		// nowLevel 2, speed is 6 and fills 0.6 of the bar, and maxSpeed is 9 and fills 0.9.
		// Handling uses a scale of 30 instead of 10.
		float speed = cars[nowCar].speed + cars[nowCar].nowLevel * cars[nowCar].speedAdd;
		float maxSpeed = cars[nowCar].speed + 5f * cars[nowCar].speedAdd;
		float handling = cars[nowCar].handl + cars[nowCar].nowLevel * cars[nowCar].handlAdd;
		float maxHandling = cars[nowCar].handl + 5f * cars[nowCar].handlAdd;
		float carLevel = cars[nowCar].nowLevel;
		speedLevel.fillAmount = speed / 10f;
		speedMaxLevel.fillAmount = maxSpeed / 10f;
		handlLevel.fillAmount = handling / 30f;
		handlMaxLevel.fillAmount = maxHandling / 30f;
		level.fillAmount = carLevel / 5f;
		speedLevel1.fillAmount = speed / 10f;
		speedMaxLevel1.fillAmount = maxSpeed / 10f;
		handlLevel1.fillAmount = handling / 30f;
		handlMaxLevel1.fillAmount = maxHandling / 30f;
		carNeedMoney.text = string.Empty + cars[nowCar].money;
		realMoneyBuyCarText.text = "$" + GetNowCar().buycarneedrealmoney;
		// A cash price of 0 shows the "OnlyMoney" tween and any other price hides it.
		if (cars[nowCar].money == 0)
		{
			UITween.ShowTween("OnlyMoney");
		}
		else
		{
			UITween.HideTween("OnlyMoney");
		}
	}

	public void OnFullUpdate()
	{
		Debug.Log(GetNowCar().fullUpdatekey);
		// Charges the full-upgrade product key through SDK billing.
		SDKManager.Instance().BillItem(this, GetNowCar().fullUpdatekey);
	}

	public void OnClickUpdate()
	{
		UpgradeYes();
	}

	private void UpgradeYes()
	{
		// Only money is checked here, not level. The level cap is enforced only by FreashPage
		// hiding the upgrade button.
		if (Main.Sington().GetUserData().money >= cars[nowCar].upDateMoney)
		{
			Main.Sington().GetUserData().money -= cars[nowCar].upDateMoney;
			cars[nowCar].nowLevel++;
			FreashPage();
			MasterAudio.PlaySound("DinosaurScream");
		}
		else
		{
			// "GoShop" names the private method below, which the info window is given to call.
			InfoWindowsCtrl.AddInfo(base.gameObject, "Not enough cash!\nDo you want to buy some?", "GoShop");
		}
	}

	public void BuyCar()
	{
		BuyCarYes();
	}

	private void BuyCarYes()
	{
		if (Main.Sington().GetUserData().money >= cars[nowCar].money)
		{
			Main.Sington().GetUserData().money -= cars[nowCar].money;
			cars[nowCar].isunlcok = true;
			FreashPage();
			MasterAudio.PlaySound("Buy");
		}
		else
		{
			InfoWindowsCtrl.AddInfo(base.gameObject, "Not enough cash!\nDo you want to buy some?", "GoShop");
		}
	}

	private void GoShop()
	{
		// If the shop panel is already open, the top widget is simply popped. Otherwise the top
		// widget is replaced by the shop, and with an empty stack the shop is pushed directly.
		if (WidgetManager.Instance.nowStackSize >= 1)
		{
			if (WidgetManager.Instance.GetWidget(WidgetName.ShopPanle) != null)
			{
				WidgetManager.Instance.Pop(isWithTween: true);
			}
			else
			{
				WidgetManager.Instance.Pop(isWithTween: true);
				WidgetManager.Instance.Push(WidgetName.ShopPanle);
			}
		}
		else
		{
			WidgetManager.Instance.Push(WidgetName.ShopPanle);
		}
	}

	public void OnLeft()
	{
		// Clamped at the first car, so pressing left there only redraws.
		nowCar--;
		if (nowCar < 0)
		{
			nowCar = 0;
		}
		FreashPage();
	}

	public void OnRight()
	{
		nowCar++;
		// Clamped at the last car by stepping back when the index reaches Count.
		if (nowCar == cars.Count)
		{
			nowCar--;
		}
		FreashPage();
	}

	public void PaintClick()
	{
		// Each of the four tab handlers is a no-op when its button is already active. Otherwise it
		// shows its own banner, hides the other banners and marks only its own button active.
		if (!GameObject.Find("PaintButton").GetComponent<GarageButtonStateCtrl>().isactive)
		{
			UITween.ShowTween("PaintBanner");
			UITween.HideTween("UpgradeBanner");
			UITween.HideTween("CarBanner");
			GameObject.Find("PaintButton").GetComponent<GarageButtonStateCtrl>().SetActive();
			GameObject.Find("UpgradeButton").GetComponent<GarageButtonStateCtrl>().SetNoActive();
			GameObject.Find("CarsButton").GetComponent<GarageButtonStateCtrl>().SetNoActive();
			UITween.HideTween("IntimacyBanner");
			GameObject.Find("IntimacyButton").GetComponent<GarageButtonStateCtrl>().SetNoActive();
		}
	}

	public void UpagradeClick()
	{
		if (!GameObject.Find("UpgradeButton").GetComponent<GarageButtonStateCtrl>().isactive)
		{
			UITween.HideTween("PaintBanner");
			WatchAdToUnlockItem.CloseInfo();
			UITween.ShowTween("UpgradeBanner");
			UITween.HideTween("CarBanner");
			GameObject.Find("UpgradeButton").GetComponent<GarageButtonStateCtrl>().SetActive();
			GameObject.Find("PaintButton").GetComponent<GarageButtonStateCtrl>().SetNoActive();
			GameObject.Find("CarsButton").GetComponent<GarageButtonStateCtrl>().SetNoActive();
			UITween.HideTween("IntimacyBanner");
			GameObject.Find("IntimacyButton").GetComponent<GarageButtonStateCtrl>().SetNoActive();
		}
	}

	public void IntimacyClick()
	{
		if (!GameObject.Find("IntimacyButton").GetComponent<GarageButtonStateCtrl>().isactive)
		{
			UITween.HideTween("PaintBanner");
			WatchAdToUnlockItem.CloseInfo();
			UITween.HideTween("UpgradeBanner");
			UITween.HideTween("CarBanner");
			UITween.ShowTween("IntimacyBanner");
			GameObject.Find("UpgradeButton").GetComponent<GarageButtonStateCtrl>().SetNoActive();
			GameObject.Find("PaintButton").GetComponent<GarageButtonStateCtrl>().SetNoActive();
			GameObject.Find("CarsButton").GetComponent<GarageButtonStateCtrl>().SetNoActive();
			GameObject.Find("IntimacyButton").GetComponent<GarageButtonStateCtrl>().SetActive();
			// The intimacy list is refreshed each time this tab is opened.
			GameObject.Find("IntimacyList").GetComponent<IntimacyList>().freshIntimacy();
		}
	}

	public void carsClick()
	{
		if (!GameObject.Find("CarsButton").GetComponent<GarageButtonStateCtrl>().isactive)
		{
			UITween.ShowTween("CarBanner");
			UITween.HideTween("PaintBanner");
			UITween.HideTween("UpgradeBanner");
			WatchAdToUnlockItem.CloseInfo();
			GameObject.Find("CarsButton").GetComponent<GarageButtonStateCtrl>().SetActive();
			GameObject.Find("UpgradeButton").GetComponent<GarageButtonStateCtrl>().SetNoActive();
			GameObject.Find("PaintButton").GetComponent<GarageButtonStateCtrl>().SetNoActive();
			UITween.HideTween("IntimacyBanner");
			GameObject.Find("IntimacyButton").GetComponent<GarageButtonStateCtrl>().SetNoActive();
			// Only the Cars tab redraws the garage page when selected.
			FreashPage();
		}
	}

	public void GainCount(int count)
	{
		animoney.SetActive(value: true);
		UITween.ShowTween("animoney");
		// Money is added at once, while the animation is hidden 1.3 seconds later through
		// hideAnimoney.
		Main.Sington().GetUserData().money += count;
		MasterAudio.PlaySound("Buy");
		Invoke("hideAnimoney", 1.3f);
	}

	public void hideAnimoney()
	{
		UITween.HideTween("animoney");
		animoney.SetActive(value: false);
	}

	private void Update()
	{
	}

	public void firstPurchaseReward()
	{
		// Always unlocks the first car, whatever is selected, and does not redraw the page.
		cars[0].isunlcok = true;
	}

	public void OnGiftCarClaim()
	{
		// Claiming a gift car is handed to the top bar's first-purchase handler.
		UnityEngine.Object.FindObjectOfType<TopBarW>().OnFirstPuechaseClick();
	}
}
