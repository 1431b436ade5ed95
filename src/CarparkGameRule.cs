/*
 * Runs one play session of the dinosaur crash game, in either a timed level mode or an open free
 * mode chosen in Awake. In level mode, Start loads the level prefab and its data and keeps only
 * the crash items that match the level's target. Update then counts the timer down and ends the
 * round either when enough items are crashed or when time runs out. Either ending goes through the
 * "MissionComplete" notification or the fail path, and ShowWinUI turns the crash count into stars
 * and money. In free mode, saved dinosaurs are spawned and can be switched between, the timer
 * counts up, and checkpoints pay cash. The navigation methods reset the time scale and, in free
 * mode, save each dinosaur's position before loading another scene.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 游戏关卡核心代码
/// </summary>
public class CarParkGameRule : MonoBehaviour
{
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public SmoothFollow followCamera;
	public GameObject player;
	public RCCCarControllerV2 userCar;
	public CarParkUICtrl uiCtrl;
	public int nowCameraIndex;
	public bool loadExcelData;
	public bool isFail;
	bool isOver = false;
	public int missionCount;
	public GameObject finalPoint;

	public bool EditorLevel;

	/// <summary>
	/// 需要完成目标钱数
	/// </summary>
	public int targetMoney;
	/// <summary>
	/// 当前钱数
	/// </summary>
	public int nowMoney;
	/// <summary>
	/// 当前销毁物品数
	/// </summary>
	int nowGoods;

	/// <summary>
	/// 一颗星星对应销毁目标（一般为1）
	/// </summary>
	float s1Time;

	/// <summary>
	/// 二颗星星对应销毁目标
	/// </summary>
	float s2Time;

	/// <summary>
	/// 三颗星星对应销毁目标
	/// </summary>
	float s3Time;

	/// <summary>
	/// 是否胜利过
	/// </summary>
	bool isWin;
	/// <summary>
	/// 是否开始倒计时
	/// </summary>
	public bool startDecreaseTime;

	/// <summary>
	/// Static handle to the running instance, set in Awake so that other objects can reach it
	/// before Start runs.
	/// </summary>
	public static CarParkGameRule single;

	public TwoStateButton ploughButton;
	public Toggle plougToggle;
	public PartyBus partyBus;
	public GameObject[] MapObj;
	public GameObject PloughObj;
	
	public MissionArrow arrow;
	//是否看向其他点
	public bool arrowLookOther = false;
	public InGameMission ingameMission;
	// false main  true Other

	public Image blackPanel;

	public GameObject leveobj;

	//小恐龙
	public DinosaursContral dinosaur;

	public DinosourMachineCon dinosourMachineCon;

	public bool isDinosaurState;

	public bool isFreeMode;

	public GameObject freeModeShow;
	public GameObject proModeShow;
	public GameObject watchadskiplevel;
	public CanvasGroup startBlackPanel;
	public CrashTargetManage crashTargetManage;
	/// <summary>
	/// Shows the start black panel and holds it for 2 s, then fades it out over 2 s and hides it.
	/// The interstitial request fires at the 2 s mark. The free-mode flag is read here, before
	/// Start needs it.
	/// </summary>
	private void Awake()
	{
        single = this;

        startBlackPanel.gameObject.SetActive(true);
        DOVirtual.DelayedCall(2, () => {
            startBlackPanel.DOFade(0,2).OnComplete(()=> {
                startBlackPanel.gameObject.SetActive(false);
                
            });
            SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialAd);

        });
        if (ModeInfo.GetSington().IsInFreeMode())
        {
            isFreeMode = true;
        }
        else
        {
            isFreeMode = false;
        }
	}
	/// <summary>
	/// Start depends on isFreeMode, which Awake has already set. In level mode, `time` starts from
	/// the level data, or at 1 when EditorLevel is set, in which case Update counts it up instead
	/// of down.
	/// </summary>
	private void Start()
	{   
        Main.Sington();
		NotificationCenter.DefaultCenter.AddObserver(this, "MissionComplete");
		if (!isFreeMode)
		{
			level = Main.Sington().GetUserData().nowlevel;
			ingameMission.InitData(Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel));
			if (!EditorLevel)
			{
				leveobj = (GameObject)GameObject.Instantiate(Resources.Load("Level/Level" + Main.Sington().GetUserData().nowlevel));
				time = Main.Sington().GetNowLevelData(level).Time;
			}
			else
			{
				time = 1;
			}
			StartCoroutine(DetactTime());
			startDecreaseTime = true;
			GameDataEditor.GDELevelDataData levelData = Main.Sington().GetNowLevelData(level);
			CrashTargetName = levelData.targetItem;
			ItemImage.overrideSprite = Resources.Load<Sprite>("Icon/"+levelData.itemImage);
			FlyReward.gameObject.SetActive(false);
			Debug.Log("--->>>" + CrashTargetName);
			// Removes every item whose RoadDyItem or CrashItem name differs from the target, and
			// keeps items that have neither component. The i-- keeps the scan from skipping an
			// element: for [A target, B other, C target], B is removed at i=1, i drops back to 0,
			// and the next pass checks C at index 1.
			for (int i = 0; i < itemlist2.Count; i++)
			{
				if (itemlist2[i].GetComponent<RoadDyItem>() != null && itemlist2[i].GetComponent<RoadDyItem>().itemName != CrashTargetName
					|| itemlist2[i].GetComponent<CrashItem>() != null && itemlist2[i].GetComponent<CrashItem>().itemName != CrashTargetName)
				{
					itemlist2.RemoveAt(i);
					i--;
				}
			}
		}
		else if(isFreeMode)
		{
			time = 1;
			GameObject freeModeLevel = (GameObject)GameObject.Instantiate(Resources.Load("Level/FreeModeLevel"));
			// The dinosaurs are spawned half a second later, and the switch button is wired only
			// in this mode.
			Invoke("LoadFreeModeDinosaurs", 0.5f);
			uiCtrl.changeDinosaurButton.onClick.AddListener(ChangeVehicle);
            DOVirtual.DelayedCall(5, () => {
                uiCtrl.ShowTipText("In open world mode you can destroy everything you want.", 4);
            });
            FlyReward.gameObject.SetActive(true);
            UITween.ShowTween("FreeCrashUIMove");
		}

		Invoke("PlayMusic", 0.1f);
		InitStarUI();
	}
    [ContextMenu("getzll")]
     public void GetTag_zll()
    {

        itemlist2.Clear();
        foreach (Transform item in Item_GameObject2.GetComponentInChildren<Transform>())
        {
            itemlist2.Add(item.GetComponentInChildren<Item_Name>());
        }
    }
	/// <summary>
	/// Reads the three star thresholds from the current level's data in both modes and hands them
	/// to the score bar. CheckWin, Update and ShowWinUI compare NowCrashItemNum against these
	/// values.
	/// </summary>
	public void InitStarUI()
	{
		s1Time = Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).g1st;
		s2Time = Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).g2st;
		s3Time = Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).g3st;

		uiCtrl.scoreVSUIPanel.playerItem.SetStartPosition(s1Time, s2Time, s3Time);
	}
	
	/// <summary>
	/// Spawns every unlocked car record. On the first load of a key, the dinosaur is placed at the
	/// dinosaurLoadPosition entry with the same index as the record, and that spot is stored. Later
	/// loads restore the stored oldPosition and oldAngle instead. The PlayerPrefs key
	/// "FirstLoader_" + key marks the first load.
	/// </summary>
	public void LoadFreeModeDinosaurs()
	{
		List<string> keys;
		GameDataEditor.GDEDataManager.GetAllDataKeysBySchema("Car", out keys);
		List<GameDataEditor.GDECarData> dinosaurs = new List<GameDataEditor.GDECarData>();
		//订阅查询到的数据名称
		for (int i = 0; i < keys.Count; i++)
		{
			GameDataEditor.GDECarData carData;
			GameDataEditor.DictionaryExtensions.TryGetCustom(GameDataEditor.GDEDataManager.DataDictionary, keys[i], out carData);
			dinosaurs.Add(carData);
		}
		for (int i = 0; i < dinosaurs.Count; i++)
		{
			if (dinosaurs[i].isunlcok)
			{
				dinosourMachineCon = LoaderCar(dinosaurs[i].Key);
				if (PlayerPrefs.GetInt("FirstLoader_"+ dinosaurs[i].Key, 0) == 0)
				{
					PlayerPrefs.SetInt("FirstLoader_" + dinosaurs[i].Key, 1);
					dinosourMachineCon.SetPosition(dinosaurLoadPosition[i].transform, null);
					StoreCarPosition(dinosourMachineCon.transform.position, dinosourMachineCon.transform.eulerAngles, dinosaurs[i].Key);
				}
				else
				{

					dinosourMachineCon.SetPosition(dinosaurs[i].oldPosition, dinosaurs[i].oldAngle, null);
				}
			}
		}
		// After 0.5 s, switches to the user's current car and records its index, so that
		// ChangeVehicle cycles from the right place.
		DOVirtual.DelayedCall(0.5f, () =>
		   {
			   UserVehicles.GetSington().ChangeVehicleByName(Main.Sington().GetUserData().nowcar, FollowNowVehicle);
			   SetCarNumber();
				});
		
	}


	// Attack, the hazards and the camera calls act on the dinosaur being driven.
	void FollowNowVehicle()
	{
		dinosourMachineCon = UserVehicles.GetSington().nowUserCar.GetComponent<DinosourMachineCon>();
		dinosaur = dinosourMachineCon.dinosaursControl;
	}

	/// <summary>
	/// Matches car records to spawned vehicles by comparing record key with GameObject name. This
	/// works because LoaderCar names each instance after its key. Each match has its current pose
	/// written back through StoreCarPosition.
	/// </summary>
	public void exitStoreCarPosition()
	{
		List<GameDataEditor.GDECarData> dinosaurs = new List<GameDataEditor.GDECarData>();
		List<string> keys;
		GameDataEditor.GDEDataManager.GetAllDataKeysBySchema("Car", out keys);

		for (int i = 0; i < keys.Count; i++)
		{
			GameDataEditor.GDECarData carData;
			GameDataEditor.DictionaryExtensions.TryGetCustom(GameDataEditor.GDEDataManager.DataDictionary, keys[i], out carData);
			dinosaurs.Add(carData);
		}

		for (int i = 0; i < dinosaurs.Count; i++)
		{
			for (int j = 0; j < UserVehicles.GetSington().vehicles.Count; j++)
			{
				if (dinosaurs[i].Key == UserVehicles.GetSington().vehicles[j].name)
				{
					StoreCarPosition(UserVehicles.GetSington().vehicles[j].transform.position, UserVehicles.GetSington().vehicles[j].transform.eulerAngles, dinosaurs[i].Key);
				}
			}
		}

	}

	/// <summary>
	/// Writes the pose into the record looked up by name; LoadFreeModeDinosaurs reads it back as
	/// oldPosition and oldAngle on later loads.
	/// </summary>
	public void StoreCarPosition(Vector3 _position, Vector3 _angle, string _carName)
	{
		GameDataEditor.GDECarData carData;
		GameDataEditor.DictionaryExtensions.TryGetCustom(GameDataEditor.GDEDataManager.DataDictionary, _carName, out carData);
		carData.oldPosition = _position;
		carData.oldAngle = _angle;
	}

	/// <summary>
	/// Instantiates the prefab at "Bus/" + name and names it after the key. This also overwrites
	/// the `dinosaur` field as a side effect. The returned machine controller is left in its
	/// no-seat state.
	/// </summary>
	public DinosourMachineCon LoaderCar(string _carName)
	{
		dinosaur = (GameObject.Instantiate(Resources.Load("Bus/" + _carName)) as GameObject).GetComponent<DinosaursContral>();
		dinosaur.name = _carName;
		dinosaur.GetComponent<DinosourMachineCon>().SetNoSit();
		return dinosaur.GetComponent<DinosourMachineCon>();
	}

	void OnDestroy()
	{
		MasterAudio.StopAllOfSound("Slime_Flow_Loop");
	}
	public GetRewardAnim anim;
	/// <summary>
	/// Grants a fixed 200 money, shows that amount on the reward animation and plays the purchase
	/// sound.
	/// </summary>
	public void levelGetReward()
	{
		int rewardMoney = 200;
		anim.transform.GetChild(0).GetComponent<Text>().text = rewardMoney + string.Empty;
		Main.Sington().GetUserData().money += rewardMoney;
		anim.PlayAnim();
		MasterAudio.PlaySound("Buy");
	}
	/// <summary>
	/// With isLoadDino set, colliders are refreshed and the trailer is detached 3.5 s later;
	/// otherwise the trailer is detached at once. In both cases the arrow target is refreshed once
	/// per second from 0.1 s on.
	/// </summary>
	public void initcar(bool isLoadDino)
	{
		GameDataEditor.GDECarData carData;
		GameDataEditor.DictionaryExtensions.TryGetCustom(Main.Sington().GetGameDate(), Main.Sington().GetUserData().nowcar, out carData);
		if (userCar != null)
		{
			partyBus = userCar.gameObject.GetComponent<PartyBus>();
		}
		if (isLoadDino)
		{
			Invoke("setCarIsKinematic", 3.5f);
		}
		else
		{
			Object.FindObjectOfType<RCCTruckTrailer>().gameObject.transform.parent = null;
		}
		InvokeRepeating("FreashLookTarget", 0.1f, 1);
	}
	public void setCarIsKinematic()
	{
		userCar.GetComponent<FreshCarColliders>().freshOpenColliders();
		Object.FindObjectOfType<RCCTruckTrailer>().gameObject.transform.parent = null;
	}
	public void changeScene()
	{
		UITween.ShowTween("maskbg");
		Invoke("gameInit", 0.5f);
	}



	/// <summary>
	/// Points the arrow at the nearest mission target for the current lookup mode. If the red
	/// "other" mode has no target left, it falls back to the main targets.
	/// </summary>
	void FreashLookTarget()
	{
		if (userCar != null)
		{
			arrow.lookTarget = ingameMission.GetNearestTarget(userCar.transform, arrowLookOther);
		}
		if (arrowLookOther && arrow.lookTarget == null)
		{
			ChangeToLookMain();
		}

	}
	public void ChangeToLookOther()
	{
		arrow.ChangeColor(Color.red);
		arrowLookOther = true;
	}

	public void ChangeToLookMain()
	{
		arrow.ChangeColor(Color.green);
		arrowLookOther = false;
	}

	IEnumerator DetactTime()
	{
		yield return null;
	}
	void PlayMusic()
	{
		if (!isFreeMode)
		{
			if (Main.Sington().GetUserData().nowScene == "scene1")
			{
				MasterAudio.StartPlaylist("InGame");
			}
			else
			{
				MasterAudio.StartPlaylist("Spring");
			}
		}
		else {
			MasterAudio.StartPlaylist("InFreeModeGame");
		}
	}
	//计算所有需要摧毁的物品
	public int CheckDistance_crashitem()
	{
		int nearestIndex = 0;
		minDistance = Vector3.Distance(dinosaur.transform.position, itemlist2[0].transform.position);
		for (int i = 0; i < itemlist2.Count; i++)
		{
			distance = Vector3.Distance(dinosaur.transform.position, itemlist2[i].transform.position);
			if (distance < minDistance)
			{
				minDistance = distance;
				nearestIndex = i;
			}
		}
		return nearestIndex;

	}
	float minDistance;
	float distance;
	int carNumber;
	/// <summary>
	/// Story mode counts `time` down only while decreaseTime and startDecreaseTime are set and no
	/// win has happened. Free mode and editor levels count up from 1, so the time-out branch cannot
	/// fire there. isOver makes sure that only one of the two endings runs.
	/// </summary>
	private void Update()
	{
		if (!isFreeMode)
		{
			if (itemlist2.Count > 0 && dinosaur != null)
			{
				arrow.lookTarget = itemlist2[CheckDistance_crashitem()].transform;
			}
		}

		if (!EditorLevel)
		{
			if (!isFreeMode)
			{
				if (decreaseTime && time > 0 && !isWin && startDecreaseTime)
				{
					time -= Time.deltaTime;
				}
			}
			else
			{
				time += Time.deltaTime;
			}
		}
		else
		{
			time += Time.deltaTime;
		}
		if (time <= 0 && !isOver)
		{
			isOver = true;
			CheckWin();
		}
		// Reaching the three-star count ends the level early as a win, before the timer runs out.
		if (!isFreeMode && NowCrashItemNum >= s3Time && !isOver)
		{
            isOver = true;
			uiCtrl.screenCanvas.SetActive(false);
			NotificationCenter.DefaultCenter.PostNotification(this, "MissionComplete");
		}
	}
	public Text growthText;
	float xscale;
	float yscale;

	/// <summary>
	/// Called once when time runs out. Any count at or above the one-star threshold is treated as
	/// completion. Below it, the dinosaur is caged, "Time Out!" is shown, and the fail screen opens
	/// 1 s later.
	/// </summary>
	public void CheckWin()
	{
		
		uiCtrl.screenCanvas.SetActive(false);
		

		if (NowCrashItemNum >= s3Time)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, "MissionComplete");
		}
		else if (NowCrashItemNum < s3Time && NowCrashItemNum >= s1Time)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, "MissionComplete");
		}
		else
		{
			isFail = true;
			ShowCaged();
			uiCtrl.ShowInfo("Time Out!");
			DOVirtual.DelayedCall(1, ShowFail, true);
			MasterAudio.PlaySound("TimeOut");
		}
	}

	/// <summary>
	/// Freezes play through TimeManager.scale, stops the police sound and opens the fail panel.
	/// </summary>
	void ShowFail()
	{
		if (level == 1)
		{
			SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialAd);
		}
		else
		{
			SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialAd);
		}
		TimeManager.scale = 0;
		MasterAudio.StopAllOfSound("police");
		uiCtrl.OpenFail();
	}
	//得到胜利
	void ShowWin()
	{
		TimeManager.scale = 0.5f;
		MasterAudio.StopAllPlaylists();
		MasterAudio.PlaySound("LevelComplete");


		isWin = true;
		DOVirtual.DelayedCall(3, ShowWinUI, true);
	}

	/// <summary>
	/// Notification handler with an empty body.
	/// </summary>
	void DetectMoney(NotificationCenter.Notification note)
	{
	}
	void GoodsOver(NotificationCenter.Notification note)
	{
	}
	/// <summary>
	/// Death outside the play area: slows time to half and opens the fail screen after 2 s.
	/// </summary>
	public void ShowOutSideOver()
	{
		TimeManager.scale = 0.5f;
		uiCtrl.ShowInfo("Dead!");
		DOVirtual.DelayedCall(2, ShowFail, true);
		MasterAudio.PlaySound("TimeOut");
	}

	/// <summary>
	/// Receives the "MissionComplete" notification registered in Start. It slows time and stops the
	/// car and the trailer. The win UI opens 4 s later, and ShowWinUIFlag stops it from opening
	/// twice.
	/// </summary>
	void MissionComplete(NotificationCenter.Notification note)
	{
		showCompleteTip();
		TimeManager.scale = 0.3f;
		if (userCar != null)
		{
			userCar.canControl = false;
			userCar.GetComponent<Rigidbody>().velocity = Vector3.zero;
			foreach (var audioSource in userCar.transform.GetComponentsInChildren<AudioSource>())
			{
				audioSource.enabled = false;
			}
			Object.FindObjectOfType<RCCTruckTrailer>().GetComponent<Rigidbody>().velocity = Vector3.zero;
		}
		MasterAudio.StopAllPlaylists();
		MasterAudio.StopAllOfSound("police");
		MasterAudio.PlaySound("LevelComplete");
		followCamera.ChangeCameraByName("LevelCompleted");
		DOVirtual.DelayedCall(4, ShowWinUI, true);
	}

	public void showCompleteTip()
	{
		UITween.ShowTween("CompleteTipPanel");		
	}

	public void hideCompleteTip()
	{
		UITween.HideTween("CompleteTipPanel");
	}

	//显示过关界面
	bool ShowWinUIFlag =true;
	/// <summary>
	/// Awards one star for each threshold reached and adds 0.3 s of animation per star, plus 0.5 s
	/// for the cup at three stars. With three stars, the cup plays at 1.9 s, "winOver" at 2.4 s and
	/// the level-complete callback at 2.9 s.
	/// </summary>
	void ShowWinUI()
	{
        if (!ShowWinUIFlag)
            return;
        ShowWinUIFlag = false;
		hideCompleteTip();
		if (level == 1)
		{
			SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialAd);
		}
		else
		{
			SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialAd);
		}
		TimeManager.scale = 0f;
		uiCtrl.OpenWin();
		UITween.SetTweenHide("winOver");
		UITween.SetTweenHide("Star1");
		UITween.SetTweenHide("Star2");
		UITween.SetTweenHide("Star3");

		star1.SetActive(false);
		star2.SetActive(false);
		star3.SetActive(false);
		int star = 0;
		float playTime = 1;
		float freeCashReward = nowScore;
		if (NowCrashItemNum >= s1Time)
		{
			playTime += 0.3f;
			star1.SetActive(true);
			UITween.ShowTween("Star1");
			star++;
		}
		if (NowCrashItemNum >= s2Time)
		{
			star2.SetActive(true);
			UITween.ShowTween("Star2");
			playTime += 0.3f;
			star++;
		}
		if (NowCrashItemNum >= s3Time)
		{
			star3.SetActive(true);
			UITween.ShowTween("Star3");
			playTime += 0.3f;
			star++;
		}
		//获得杯子和得到棒子的钱
		int getCupMoney = 0;
		int getStarNumber = 0;
		if (star == 3)
		{
			DOVirtual.DelayedCall(playTime, () =>
			{
				PlayGetCupAnim();
			});
			playTime += 0.5f;
		}


		// Only stars beyond the stored best are paid. If the stored best is 1 star and the player
		// now earns 3, with a level money of 100, then getStarNumber is 2 and getCupMoney is 200,
		// and the stored best becomes 3.
		if (star > Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).nowStars)
		{

			getStarNumber = star - Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).nowStars;//当前得到的星星数量
			getCupMoney = (star - Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).nowStars) * Main.Sington().GetNowLevelData(level).money;
			Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).nowStars = star;
		}
		// The score bonus is the whole-number score times timeBonusRate, which is 1, so a score of
		// 420 pays 420.
		float bonusCashReward = (int)freeCashReward * timeBonusRate;
		GameDataEditor.GDELevelDataData nextLevelData = Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1);
		if (nextLevelData != null)
		{
			nextLevelData.isunlcok = true;
		}
		uiCtrl.SetWinInfo(getCupMoney, nowMoney, (int)bonusCashReward, "x" + getStarNumber + "    x" + Main.Sington().GetNowLevelData(level).money, "x" + nowMoney + "    x1", "x" + (int)freeCashReward + "    x" + timeBonusRate);

		// Adds the cup money, nowMoney and the score bonus to the user's balance in a single step.
		Main.Sington().GetUserData().money += getCupMoney + nowMoney + (int)bonusCashReward;
		DOVirtual.DelayedCall(playTime, () =>
		{
			UITween.ShowTween("winOver");
		});
		
		DOVirtual.DelayedCall(playTime + 0.5f, () =>
		{

			RatemeLevelHandler.GetInstance().CompleteLevel(Main.Sington().GetUserData().nowlevel.ToString(), showWinButtons);
		});
		TimeManager.scale = 0;
	}

	/// <summary>
	/// Scales the cup from 100× down to normal in 0.2 s. SetUpdate(true) lets the tween run while
	/// the time scale is zero. When it finishes, the star row is swapped for the cup and particles
	/// are played.
	/// </summary>
	public void PlayGetCupAnim()
	{
		uiCtrl.cupRoot.gameObject.SetActive(true);
		uiCtrl.cupRoot.transform.localScale = Vector3.one * 100;
		uiCtrl.cupRoot.transform.DOScale(Vector3.one, 0.2f).OnComplete(() =>
		{
            MasterAudio.PlaySound("VS");
            uiCtrl.cupRoot.gameObject.SetActive(true);
			uiCtrl.starRoot.gameObject.SetActive(false);
			UIParticlesManage.single.PlayParticle(uiCtrl.cupRoot.transform.position, UIParticlesManage.single.congratulationParticle, transform);
		}).SetUpdate(true);

	}


	void showWinButtons()
	{
		UITween.ShowTween("winOver1");
		FreeModeTipManage.single.CheckPopWindowTip();
	}

	/// <summary>
	/// Returns the camera to the current vehicle's active camera and gives control back to the
	/// dinosaur. It is the counterpart of ChangeCameraToTarget.
	/// </summary>
	public void ChangeCameraToNormal()
	{
		followCamera.ChangeTargetNow(UserVehicles.GetSington().nowUserVehicleMachineCtrl.transform);
		followCamera.ChangeCameraByName(UserVehicles.GetSington().nowUserVehicleMachineCtrl.cameraList[UserVehicles.GetSington().nowUserVehicleMachineCtrl.nowCameraIndex]);
		dinosaur.canContral = true;
	}


	/// <summary>
	/// Takes control away from the dinosaur while the camera switches to the named view. The follow
	/// target changes only when one is passed.
	/// </summary>
	public void ChangeCameraToTarget(string _cameraName = "", Transform _target = null)
	{
		dinosaur.canContral = false;
		if (_target != null) {
			followCamera.ChangeTargetNow(_target);
		}
		followCamera.ChangeCameraByName(_cameraName);
	}

	/// <summary>
	/// 显示暂停界面
	/// </summary>
	public void ShowPause()
	{
		SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialAd);
		TimeManager.scale = 0;
		uiCtrl.OpenPause();
	}
	/// <summary>
	/// 隐藏暂停界面
	/// </summary>
	public void HidePause()
	{
		TimeManager.scale = 1f;
		uiCtrl.ClosePause();
	}

	/// <summary>
	/// 返回菜单
	/// </summary>
	public void OnMenu()
	{
		TimeManager.scale = 1;
		if (isFreeMode)
		{
			exitStoreCarPosition();
		}
		Loading.LoadScene("Cover", "Loading");
	}

	/// <summary>
	/// 返回关卡选择
	/// </summary>
	public void OnLevelSelect()
	{		
		TimeManager.scale = 1;
		if (isFreeMode)
		{
			exitStoreCarPosition();
		}
		Loading.LoadScene("Garage", "Loading");
	}

	/// <summary>
	/// 重玩
	/// </summary>
	public void OnReset()
	{
		TimeManager.scale = 1;
		if (isFreeMode)
		{
			exitStoreCarPosition();
		}
		Loading.LoadScene(Application.loadedLevelName, "Loading");
	}

	/// <summary>
	/// Sends the player back to the cover scene when the level data has no next level. Otherwise it
	/// increments nowlevel and goes to the garage.
	/// </summary>
	public void OnNextLevel()
	{
		TimeManager.scale = 1;
		if (isFreeMode)
		{
			exitStoreCarPosition();
		}
		if (Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1) == null)
		{
			Loading.LoadScene("Cover", "Loading");
			return;
		}
		Main.Sington().GetUserData().nowlevel += 1;
		Loading.LoadScene("Garage", "Loading");
	}

	/// <summary>
	/// Converts a 0–100 percent to a 0–1 fill amount, and truncates the text: 37.8 gives a fill of
	/// 0.378 and the text "37%".
	/// </summary>
	public void FreshPloughPessent(PlantationLevelMission plantationLevelMission)
	{
		uiCtrl.ploughPessentImage.fillAmount = plantationLevelMission.missionOffsetFinishPercent / 100;
		uiCtrl.ploughText.text = ((int)plantationLevelMission.missionOffsetFinishPercent).ToString() + "%";
	}

	/// <summary>
	/// Switches the map objects off and shows the plough view; ChangeToMap reverses this.
	/// </summary>
	public void ChangeToPloughPesent()
	{
		for (int i = 0; i < MapObj.Length; i++)
		{
			MapObj[i].SetActive(false);
		}
		PloughObj.SetActive(true);
	}

	public void ChangeToMap()
	{
		for (int i = 0; i < MapObj.Length; i++)
		{
			MapObj[i].SetActive(true);
		}
		PloughObj.SetActive(false);
	}

	/// <summary>
	/// Stores the index of the vehicle whose name matches the user's current car, and leaves
	/// carNumber unchanged if none matches.
	/// </summary>
	public void SetCarNumber()
	{
		for (int i = 0; i < UserVehicles.GetSington().vehicles.Count; i++)
		{	
			if (UserVehicles.GetSington().vehicles[i].name == Main.Sington().GetUserData().nowcar)
			{
				carNumber = i;
				break;
			}
		}
	}

	/// <summary>
	/// Moves to the next vehicle and wraps to the start: with 3 vehicles, carNumber 2 becomes 0.
	/// The hazard and camera references follow the new dinosaur once the change completes.
	/// </summary>
	public void ChangeVehicle()
	{
		if (!canChangeDinosaur)
		{
			return;
		}
		if (UserVehicles.GetSington().vehicles.Count > 1)
		{
			carNumber++;
			if (carNumber >= UserVehicles.GetSington().vehicles.Count)
			{
				carNumber = 0;
			}			
			UserVehicles.GetSington().ChangeVehicle(UserVehicles.GetSington().vehicles[carNumber].gameObject,()=> {
				FollowNowVehicle();
			});

		}
		else
		{
			uiCtrl.ShowTipText("You need at least one other dinosaur to switch!",2);
		}

	}
	
	/// <summary>
	/// 
	/// </summary>
	/// <param name="_target">目标</param>
	/// <param name="_growthValue">增加值</param>
	public void PlayGrowth(Transform _target,float _growthValue = 0)
	{
		// The canvas-to-screen ratio is computed on the first call, while xscale is still 0. With
		// a canvas 1080 wide on a screen 2160 wide, xscale is 0.5, so a screen x of 1000 maps to
		// an anchored x of 500. The copied text floats up 50 units over 2 s, fades out in 0.5 s
		// and is destroyed.
		Debug.Log("-----------PlayGrowthText");
		if (xscale == 0)
		{
			xscale = uiCtrl.GetComponent<RectTransform>().rect.width / Screen.width;
			yscale = uiCtrl.GetComponent<RectTransform>().rect.height / Screen.height;
		}
		Vector3 screenTargetPosition = Camera.main.WorldToScreenPoint(_target.position);
		Text Growthtext = CopyObj(growthText.gameObject, growthText.transform.parent).GetComponent<Text>();
		Growthtext.gameObject.SetActive(true);
		Growthtext.rectTransform.anchoredPosition = new Vector2(screenTargetPosition.x * xscale, screenTargetPosition.y * yscale);
		Growthtext.text = "+" + _growthValue ;
		Growthtext.rectTransform.DOAnchorPosY(Growthtext.rectTransform.anchoredPosition.y + 50, 2).OnComplete(
			() =>
			{
				Growthtext.DOColor(Color.clear, 0.5f)
				.OnComplete(() =>
					{
						GameObject.Destroy(Growthtext.gameObject);
						Debug.Log(" Destroy(Growthtext.gameObject);");
					}
				);
				
			}
		);
	}
	/// <summary>
	/// Clones the object under the parent and resets its local scale, position and rotation, so
	/// that the copy takes the parent's placement.
	/// </summary>
	public GameObject CopyObj(GameObject _obj, Transform _parent)
	{
		GameObject _objNew = Instantiate(_obj);
		_objNew.transform.SetParent(_parent);
		_objNew.SetActive(true);
		_objNew.transform.localScale = Vector3.one;
		_objNew.transform.localPosition = Vector3.zero;
		_objNew.transform.localEulerAngles = Vector3.zero;
		return _objNew;
	}

	/// <summary>
	/// Adds to the score and to the stunt list. In level mode, haveReachScore is set when the score
	/// bar's star check returns true.
	/// </summary>
	public void AddNewStunt(string sname, int addscore)//连击时添加新动作
	{
		nowScore += addscore;
		uiCtrl.SetScoreText(nowScore);
		uiCtrl.suntShow.AddNewSuntInfo(sname, addscore);
		if (!isFreeMode && uiCtrl.scoreVSUIPanel.playerItem.FreshStarShow(NowCrashItemNum, 1))
		{
			haveReachScore = true;
		}
	}
	public void AddScore(int addscore)//连击的得分
	{
		nowScore += addscore;
		uiCtrl.SetScoreText(nowScore);
	}

	public void ChangeCameraBack()
	{
	}

	public void Attack()
	{
		dinosourMachineCon.PlayHeat2();
	}

	/// <summary>
	/// The local `time` is a separate 10 s duration, not the level timer. Time is slowed to 0.6 for
	/// that long and then set back to 1.
	/// </summary>
	public void ShowPoison()
	{
		float time = 10;
		TimeManager.scale = 0.60f;
		uiCtrl.ShowPoisonOnScreen(time);
		Handheld.Vibrate();
		dinosourMachineCon.ShowPoisoned(time);
		DOVirtual.DelayedCall(time, ()=>
		{
			TimeManager.scale = 1;
		});
		MasterAudio.PlaySound("D_InHurt");
	}

	/// <summary>
	/// Plays the lightning sound, drops time to 0.2 after the camera shake, and disables the
	/// controls. After 5 s, controls and normal time come back.
	/// </summary>
	[ContextMenu("ShowInjured")]
	public void ShowInjured()
	{
		float time = 5;
		MasterAudio.PlaySound("Lighting");
		followCamera.Shake(0.5f, () =>
		{
			TimeManager.scale = 0.2f;
			MasterAudio.PlaySound("D_InHurt");
		});
		uiCtrl.ShowInjuredOnScreen(time);
		Handheld.Vibrate();
		uiCtrl.closeDinosaurContral();
		dinosourMachineCon.ShowLighted(time);
		DOVirtual.DelayedCall(time, () =>
		{
			uiCtrl.openDinosaurContral();
			TimeManager.scale = 1;
		});
	}

	/// <summary>
	/// Used on the fail path. Controls come back after 5 s only if the round has not failed.
	/// </summary>
	public void ShowCaged()
	{
		float time = 5;

		followCamera.Shake(0.5f, () =>
		{
		});
		uiCtrl.ShowInjuredOnScreen(time);
		Handheld.Vibrate();
		uiCtrl.closeDinosaurContral();
		dinosourMachineCon.ShowCaged(time);
		DOVirtual.DelayedCall(time, () =>
		{
			if (!isFail)
			{
				uiCtrl.openDinosaurContral();
			}
		});
		MasterAudio.PlaySound("D_InCage");
	}

    public void OnResult()
    {
        ShowResultPanel();
    }
    public bool canChangeDinosaur = true;

    /// <summary>
    /// Shows the free-mode result once, guarded by showOnce. The checkpoint total is the count
    /// times 150 and the score total is the score times 1. With 3 checkpoints and a score of 420,
    /// these are 450 and 420, for 870 in all.
    /// </summary>
    public void ShowResultPanel()
	{	
		if (!showOnce)
		{
			return;
		}
		showOnce = false;
		SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialAd);
		uiCtrl.ShowResult(" x" + freeModeCheckPointNumber + "  x" + freeModeReardRate, (freeModeCheckPointNumber * freeModeReardRate).ToString(), " x" + nowScore.ToString() + "  x" + scoreRate, (nowScore * scoreRate).ToString(), (nowScore + freeModeCheckPointNumber * freeModeReardRate).ToString());
	}

	/// <summary>
	/// 奖励
	/// </summary>
	public int freeModeCheckPointNumber;//checkPoint数量
	private int freeModeCashReward_Total;//TotalReward

	private int freeModeReardRate = 150;//checkPoint奖励钱数

	private int scoreRate = 1;

	bool showOnce = true;

	/// <summary>
	/// Free mode only. The 150 money is added once cashAnim.animTime has passed, at the same moment
	/// the checkpoint count and the running total are updated.
	/// </summary>
	public void CheckPointEnter()
	{
		if (isFreeMode)
		{		
			getRewardText.text = "+" + checkPointReward;
			cashAnim.PlayAnim();
			DOVirtual.DelayedCall(cashAnim.animTime, () =>
			{
				Main.Sington().GetUserData().money += checkPointReward;
				MasterAudio.PlaySound("Buy");
				freeModeCheckPointNumber++;
				freeModeCashReward_Total += freeModeReardRate;
				uiCtrl.FreshMoney(freeModeCashReward_Total);
			});
		}
	}

	public GetRewardAnim cashAnim;
	public Text getRewardText;

	int checkPointReward = 150;

	public List<string> oldfruitsList = new List<string>();
	public List<string> wa = new List<string>();

	/// <summary>
	/// Level timer in seconds. It counts down in level mode, counts up otherwise, and ends the
	/// round when it reaches zero.
	/// </summary>
	public float time = 100f;
	public float hp = 3f;
	public int level = 1;

	float timeBonusRate = 1;
	public float scoreScale = 1;

	public bool decreaseTime = true;
	/// <summary>
	/// Crash items that still guide the arrow. Start filters it to the level's target name.
	/// </summary>
	public List<Item_Name> itemlist2 = new List<Item_Name>();

	/// <summary>
	/// Number of target items crashed, compared against the star thresholds.
	/// </summary>
	public int NowCrashItemNum;
	public string CrashTargetName;

	public Transform Item_GameObject2;
	public Image ItemImage;

	public GameObject FlyReward;

	//游戏目的钞票，
	bool haveReachScore;

	bool playerWin;

	public int nowScore;

    public List<DinosaurLoadPosition> dinosaurLoadPosition;
}
