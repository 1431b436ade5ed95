/*
 * Keeps the player's vehicles in a lazily created singleton. The vehicles list holds all of them,
 * userDinosaur and userTruck hold them by type, and VehicleUIs holds their control panels.
 * nowUserCar is the vehicle under control, and ChangeVehicle passes control, UI and camera from
 * the old car to the new one. VehicleMachineCtrl is the per-vehicle side of this. It cycles camera
 * modes on a shared SmoothFollow, shows or hides its control UI, and freezes or teleports its
 * rigidbody.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System;

public class UserVehicles : MonoBehaviour
{

    /// <summary>
    /// The controlled vehicle. Other code reads components such as PartyBus and VehicleMachineCtrl
    /// from it.
    /// </summary>
    [SerializeField]
    public GameObject nowUserCar;
    
    [SerializeField]
    public VehicleMachineCtrl nowUserVehicleMachineCtrl
    {
        get
        {
            if (nowUserCar != null)
            {
                return nowUserCar.GetComponent<VehicleMachineCtrl>();
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Only GetSington assigns this, so all callers share the instance it creates.
    /// </summary>
    private static UserVehicles sington;


    [SerializeField]
    public List<VehicleMachineCtrl> vehicles = new List<VehicleMachineCtrl>();

  
    [SerializeField]
    public List<string> cameraList = new List<string>();
  
 
    [SerializeField]
    public List<VehicleMachineCtrl> userDinosaur = new List<VehicleMachineCtrl>();
    [SerializeField]
    public List<VehicleMachineCtrl> userTruck = new List<VehicleMachineCtrl>();

    [SerializeField]
    public List<VehicleUIBase> VehicleUIs = new List<VehicleUIBase>();

    #region 车辆的统一管理

    /// <summary>
    /// 注册车辆
    /// </summary>
    public void RegisterVehicle(VehicleMachineCtrl vehicle)
    {
        // Only Truck and Dinosaur get type lists, but every vehicle goes into vehicles. The
        // Contains checks keep registering twice harmless.
        if (vehicle.VType == VehicleType.Truck)
        {

            if (!userTruck.Contains(vehicle))
            {
                userTruck.Add(vehicle);
            }
        }
        else if (vehicle.VType == VehicleType.Dinosaur)
        {

            if (!userDinosaur.Contains(vehicle))
            {
                userDinosaur.Add(vehicle);
            }
        }


        if (!vehicles.Contains(vehicle))
        {
            vehicles.Add(vehicle);
        }
    }


    #endregion


    #region UI的统一管理

    /// <summary>
    /// 注册移动端的控制UI
    /// </summary>
    public void RegisterMobileUI(VehicleUIBase vehicleUI)
    {
        if (!VehicleUIs.Contains(vehicleUI))
        {
            VehicleUIs.Add(vehicleUI);
        }
    }


    #endregion


    /// <summary>
    /// 查找场景里的所有车辆
    /// </summary>
    public void SearchVehicle()
    {
        // Rebuilds only the combined list from every active VehicleMachineCtrl in the scene. The
        // type lists are left as they were.
        vehicles.Clear();

        vehicles.AddRange(FindObjectsOfType<VehicleMachineCtrl>());

        if (vehicles.Count > 0)
        {
            // Sets the first one found as the current car directly, without ChangeVehicle, so its
            // control and camera are not switched on.
            nowUserCar = vehicles[0].gameObject;
        }
    }

    /// <summary>
    /// 清除关卡内的，所有车辆,包括可使用车辆
    /// </summary>
    public void ClearVehicles()
    {
        for (int i = 0; i < vehicles.Count; i++)
        {
            if (vehicles[i] != null)
            {
                Destroy(vehicles[i].gameObject);
            }
        }
        // The current car is destroyed separately, so it goes even when it is not in the list.
        Destroy(nowUserCar.gameObject);
        vehicles.Clear();
        userDinosaur.Clear();
        userTruck.Clear();
    }


    /// <summary>
    /// 清除关卡内的，UI
    /// </summary>
    public void ClearUI()
    {
        for (int i = 0; i < VehicleUIs.Count; i++)
        {

            if (VehicleUIs[i] != null)
            {
                Destroy(VehicleUIs[i].gameObject);
            }
        }

        VehicleUIs.Clear();
    }

    /// <summary>
    /// Created on first use as a new GameObject named "UserVehicles".
    /// </summary>
    public static UserVehicles GetSington()
    {
        if (sington == null)
        {

            GameObject go = new GameObject();

            go.name = "UserVehicles";

            sington = go.AddComponent<UserVehicles>();
        }

        return sington;
    }

    /// <summary>
    /// 获得最近的车辆
    /// </summary>
    /// <returns></returns>
    public VehicleMachineCtrl GetClosedVehicleByDiatance(Transform from, VehicleType vehicleType = VehicleType.All)
    {

        // Empty lists give null. So does any type other than All, Dinosaur or Truck.
        switch (vehicleType)
        {
            case VehicleType.All:

                if (vehicles.Count == 0)
                    return null;

                return vehicles[GetClosestVehicle(vehicles, from)];
            case VehicleType.Dinosaur:

                if (userDinosaur.Count == 0)
                    return null;

                return userDinosaur[GetClosestVehicle(userDinosaur, from)];

            case VehicleType.Truck:
                if (userTruck.Count == 0)
                    return null;

                return userTruck[GetClosestVehicle(userTruck, from)];

            default:
                return null;
        }
    }

    /// <summary>
    /// 改变玩家所控制的车辆
    /// </summary>
    public void ChangeVehicle(GameObject target, Action callBack = null)
    {
        // Order of the handoff: the old car loses control and hides its UI, then the new car is
        // unfrozen and gains control, which attaches the follow camera.
        if (nowUserCar != null)
        {
            nowUserCar.transform.GetComponent<VehicleMachineCtrl>().ChangeToCanControl(false);

          
        }

        // Unfreezing restores mass, makes the body dynamic and detaches the car to the scene top
        // level.
        target.transform.GetComponent<VehicleMachineCtrl>().SetFreesed(null, false);

        target.transform.GetComponent<VehicleMachineCtrl>().ChangeToCanControl(true);


        cameraList.Clear();

        // The camera list is copied, so later changes to the list here don't touch the vehicle.
        cameraList.AddRange(target.transform.GetComponent<VehicleMachineCtrl>().cameraList);

        nowUserCar = target;

        if (callBack != null)
        {
            callBack();
        }
    }


    /// <summary>
    /// 名字搜车辆
    /// </summary>
    /// <param name="name"></param>
    /// <param name="callBack"></param>
    public void ChangeVehicleByName(string name, Action callBack)
    {

        // The first vehicle with a matching name is used. If none matches, nothing happens and the
        // callback is not called.
        for (int i = 0; i < vehicles.Count; i++)
        {
            if (vehicles[i].name == name)
            {
                ChangeVehicle(vehicles[i].gameObject, callBack);
                break;
            }
        }
    }

    /// <summary>
    /// 更改最近车辆
    /// </summary>
    public void ChangeVehicleByDiatance(Transform from, Action callBack = null)
    {
        // Searches every vehicle type. The list must not be empty.
        ChangeVehicle(GetClosedVehicleByDiatance(from).gameObject, callBack);
    }


    public int GetClosestVehicle<T>(T targetList, Transform from)
        where T : List<VehicleMachineCtrl>
    {
        // Returns -1 for an empty list. With one entry it returns 0 without measuring.
        int bestTarget = -1;
        
        if(targetList.Count == 0)
        {

            return bestTarget;

        }else if(targetList.Count ==1)
        {
            return 0;
        }


        // Squared distances order the same as real ones without a square root. Offsets (3,4,0) and
        // (0,6,0) give 25 and 36, so the first wins. Ties keep the earlier index because the test
        // is strict. Null entries are skipped.
        float closestDistanceSqr = Mathf.Infinity;
        
        for (int i = 0; i < targetList.Count; ++i)
        {

            if (targetList[i] != null)
            {

                Vector3 directionToTarget = targetList[i].transform.position - from.transform.position;

                float dSqrToTarget = Vector3.SqrMagnitude(directionToTarget);


                if (dSqrToTarget < closestDistanceSqr)
                {
                    bestTarget = i;
                    closestDistanceSqr = dSqrToTarget;

                }
            }
        }

        return bestTarget;

    }
}

/// <summary>
/// Per-vehicle controller: camera modes, control UI, the minimap point and freezing or teleporting
/// the rigidbody.
/// </summary>
public class VehicleMachineCtrl : MonoBehaviour
{
    /// <summary>
    /// Camera mode names for SmoothFollow. nowCameraIndex picks the active one.
    /// </summary>
    public string[] cameraList;
    SmoothFollow _followCamera;
    /// <summary>
    /// Finds the first SmoothFollow in the scene on first use and caches it. All vehicles may end
    /// up sharing that camera.
    /// </summary>
    public SmoothFollow followCamera
    {
        get
        {

            if (_followCamera == null)
            {
                _followCamera = FindObjectOfType<SmoothFollow>();
            }
            return _followCamera;
        }
        set
        {
            _followCamera = value;
        }

    }
    [HideInInspector]
    public int nowCameraIndex;
    public GameObject contrlUIPrefab;

    [HideInInspector]
    public VehicleUIBase VehicleUI;

    Rigidbody _rigidbody;

    /// <summary>
    /// Caches the Rigidbody on this object the first time it is read.
    /// </summary>
    public Rigidbody rigidbody
    {
        get
        {
            if (!_rigidbody) { _rigidbody = GetComponent<Rigidbody>(); };
            return _rigidbody;
        }
        set
        {
            _rigidbody = value;
        }
    }


    Rigidbody wheelResetRigidbody;

    public bool useBreakSound = true;

    public VehicleType VType = VehicleType.Dinosaur;


    private void Start()
    {

    }

    /// <summary>
    /// 加载车辆UI
    /// </summary>
    public virtual void Init()
    {

        // ChangeToCanControl uses VehicleUI, so Init must run before control is switched.
        VehicleUI = Instantiate(contrlUIPrefab).GetComponent<VehicleUIBase>();

    }


    /// <summary>
    /// 改变车辆的可控性 与相机状态
    /// </summary>
    /// <param name="can"></param>
    public virtual void ChangeToCanControl(bool can)
    {

        // Only gaining control retargets the camera. Losing control just hides the UI and turns
        // off the minimap point.
        if (can)
        {

            OverrideCamera();
            followCamera.target = this.transform;

            // cameraList must hold an entry at nowCameraIndex.
            followCamera.ChangeCameraByName(cameraList[nowCameraIndex], true);

        }
        VehicleUI.gameObject.SetActive(can);

        if (GetComponent<MiniMapPoint>() != null)
        {
            GetComponent<MiniMapPoint>().enabled = can;
        }

    }

    public void OverrideCamera()
    {
        // Every OverrideLanvozaCamera on this object writes its data into the shared follow
        // camera.
        OverrideLanvozaCamera[] overrides = GetComponents<OverrideLanvozaCamera>();
        for(int i = 0;i<overrides.Length;i++)
        {
            overrides[i].OverrideTargetData(followCamera);


        }



    }


    /// <summary>
    /// 切换相机模式，一直按一直切
    /// </summary>
    public virtual void CameraNextChange()
    {
        nowCameraIndex++;

        // Wraps around. With 3 modes the index runs 0, 1, 2, 0, and each choice is saved under
        // "NowCamera".
        if (nowCameraIndex == cameraList.Length)
        {
            nowCameraIndex = 0;
        }

        PlayerPrefs.SetInt("NowCamera", nowCameraIndex);

        followCamera.ChangeCameraByName(cameraList[nowCameraIndex],true);


    }

    /// <summary>
    /// 是否可以控制
    /// </summary>
    public virtual bool CanControl()
    {
        return true;
    }


    /// <summary>
    /// Mass given back on unfreeze. 2000 is used if no dynamic body was frozen first.
    /// </summary>
    float oldMass = 2000;


    public void SetFreesed(Transform parent = null, bool isFreeze = true,bool fixPosition = false)
    {
        if (isFreeze)
        {
            if (rigidbody != null)
            {
               
                rigidbody.velocity = Vector3.zero;
                rigidbody.angularVelocity = Vector3.zero;
                // The mass is stored before it is set to 1, so unfreezing can restore it; a body
                // frozen already keeps the mass its first freeze stored.
                if (!rigidbody.isKinematic)
                    oldMass = rigidbody.mass;
                rigidbody.isKinematic = true;
                // Kinematic with mass 1 holds the body where it is.
                rigidbody.mass = 1;
            }

            if (parent != null)
            {
                transform.parent = parent;
                // Only rotation is reset. The local position is kept.
                if(fixPosition)
                {
                    transform.localEulerAngles = Vector3.zero;
                    transform.localRotation = Quaternion.identity;
                }

            }


        }
        else
        {
            if (rigidbody != null)
            {
                rigidbody.mass = oldMass;

                rigidbody.velocity = Vector3.zero;
                rigidbody.angularVelocity = Vector3.zero;
                rigidbody.isKinematic = false;
            }

            // transform.root has no parent, so this detaches the vehicle to the scene top level.
            transform.parent = transform.root.parent;

            // Turns physics back on and briefly disables the wheels.
            if (rigidbody != null)
                WheelColliderReset(rigidbody);
        }
    }


    public void SetPosition(Vector3 _position, Vector3 _angle, Action callBack)
    {

        if (rigidbody != null)
        {
            rigidbody.isKinematic = true;
            // WheelColliderReset sets isKinematic back to false. The body ends up dynamic, with
            // zero velocity and the wheels off while it is moved.
            WheelColliderReset(rigidbody);
            rigidbody.angularVelocity = Vector3.zero;
            rigidbody.velocity = Vector3.zero;
        }


        this.transform.position = _position;
        this.transform.eulerAngles = _angle;


        if (callBack != null)
        {
            callBack();
        }
    }


    /// <summary>
    /// Same teleport as the other overload, using another transform's pose.
    /// </summary>
    public void SetPosition(Transform _transform, Action callBack)
    {

        if (rigidbody != null)
        {
            rigidbody.isKinematic = true;
            WheelColliderReset(rigidbody);
            rigidbody.angularVelocity = Vector3.zero;
            rigidbody.velocity = Vector3.zero;
        }


        this.transform.position = _transform.position;
        this.transform.eulerAngles = _transform.eulerAngles;

        if (callBack != null)
        {
            callBack();
        }
    }









    /// <summary>
    /// Makes the body dynamic, disables every WheelCollider in its children and, after 0.1 s,
    /// invokes a method named Reset. The body is kept in wheelResetRigidbody.
    /// </summary>
    void WheelColliderReset(Rigidbody rigidbody)
    {

        wheelResetRigidbody = rigidbody;

        //解冻
        rigidbody.isKinematic = false;

        WheelCollider[] wheelCollier = rigidbody.GetComponentsInChildren<WheelCollider>();

        for (int i = 0; i < wheelCollier.Length; i++)
        {
            wheelCollier[i].enabled = false;
        }

        Invoke("Reset", 0.1f);

    }


}
