/*
 * Follow camera driven by named view presets. SmoothFollowData holds one preset. SmoothFollow
 * copies the chosen preset into nowFollowData and, on the loop named by updateType, places itself
 * on the target, eases its rotation toward the target's angles plus offsets, and moves the child
 * AnchorPoint back along local -Z by the preset distance. Since the live view is a copy, drift and
 * wall shortening never change the stored presets. Target speed measured in Update feeds the jump
 * tilt, and shakes move the camera under AnchorPoint.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class SmoothFollowData
{
    public CameraMotionType motionType;//移动类型
    public string name = "Camera";//摄像机名
    public float distance = 10.0f;//离跟随目标的距离
    public float distanceDamping = 5;//距离阻尼
    /// <summary>
    /// Per-axis lerp rates for FreeMode. An axis at zero stops following the target and eases
    /// toward angleOffset alone at rate 3.
    /// </summary>
    public Vector3 rotationVec3Damping = Vector3.one;
    /// <summary>
    /// Lerp rate for the whole rotation in AxleSingleLerpMode.
    /// </summary>
    public float singleRotationDamping = 1.0f;
    /// <summary>
    /// When this is on, FixPosition eases the rig's offset from the target at these per-axis rates,
    /// and an axis at zero snaps.
    /// </summary>
    public bool usePositionDamping = false;
    public Vector3 positionDamping = Vector3.zero;

    public float distanceScale = 1.0f; //距离缩放，在碰撞墙壁的时候起作用
    public Vector3 angleOffset = Vector3.zero;//角度偏移
    public Vector3 positionOffset = Vector3.zero;//坐标偏移

    public bool isDetectWall;//是否检测模型穿墙
    public LayerMask cullLayer;//遮住模型的物体的层

    public bool useJumpRoateEffect;//用弹跳特效
    /// <summary>
    /// Multiplies the target's vertical speed into a pitch tilt, which is clamped to jumpMinAngle
    /// and jumpMaxAngle.
    /// </summary>
    public float jumpRotateValue = 1.0f;//跳动增减值
    public float jumpMaxAngle = 20.0f;
    public float jumpMinAngle = -20.0f;

    public bool useShake;//使用震动效果

    /// <summary>
    /// Per-second drift added to the live copy's angleOffset and positionOffset.
    /// </summary>
    public bool useLineRotate;//使用匀速转动
    public Vector3 rotateSpeed;//转动速度
    public bool useLineMove;//使用匀速移动
    public Vector3 lineMoveSpeed;//移动速度

    /// <summary>
    /// Copies member by member. Every field is a value type or a string, so the copy shares nothing
    /// mutable with the preset.
    /// </summary>
    public SmoothFollowData Copy()
    {
        return new SmoothFollowData
        {
            name = this.name,
            motionType = this.motionType,
            distance = this.distance,
            distanceDamping = this.distanceDamping,
            rotationVec3Damping = this.rotationVec3Damping,
            singleRotationDamping = this.singleRotationDamping,
            usePositionDamping = this.usePositionDamping,
            positionDamping = this.positionDamping,
            distanceScale = this.distanceScale,
            angleOffset = this.angleOffset,
            positionOffset = this.positionOffset,
            isDetectWall = this.isDetectWall,
            cullLayer = this.cullLayer,
            useJumpRoateEffect = this.useJumpRoateEffect,
            jumpRotateValue = this.jumpRotateValue,
            jumpMaxAngle = this.jumpMaxAngle,
            jumpMinAngle = this.jumpMinAngle,
            useShake = this.useShake,
            useLineRotate = this.useLineRotate,
            rotateSpeed = this.rotateSpeed,
            useLineMove = this.useLineMove,
            lineMoveSpeed = this.lineMoveSpeed
        };
    }
}
public class SmoothFollow : MonoBehaviour
{
    /// <summary>
    /// Picks which Unity loop calls UpdateCamera. targetSpeed is measured in Update either way.
    /// </summary>
    public SmoothFollowUpdateType updateType;

    public Vector3 crossWallOffset = Vector3.zero;
    public delegate void SmoothFollowEvent(Transform target, SmoothFollowData followData);
    public Transform target;
    public List<SmoothFollowData> cameraList = new List<SmoothFollowData>();
    public SmoothFollowData nowFollowData;//当前的摄像机配置情况

    /// <summary>
    /// Eased angle and anchor offset carried between frames. A snap reseeds both.
    /// </summary>
    private Vector3 wantAngle;//应该转到哪里去的角度值
    private Vector3 wantPosition;

    private bool fixPosition = true;
    private float jumpangleOffset;

    Vector3 oldTargetPosition = Vector3.zero;
    public Vector3 targetSpeed = Vector3.zero;
    Transform AnchorPoint;

    /// <summary>
    /// Preset chosen by ChangeCameraByNameWithFade, applied when FadeChange2 runs.
    /// </summary>
    SmoothFollowData fadeCameraData;
    /// <summary>
    /// Pending target set by ChangeTargetAtNext. The next successful camera change takes it over.
    /// </summary>
    Transform nextTarget;

    /// <summary>
    /// The live view's configured distance. Wall detection shortens nowFollowData.distance and
    /// restores it from this value.
    /// </summary>
    float oldDistance;
    float rayKeepTime;

    public SmoothFollowEvent OnChangeTarget;
    public SmoothFollowEvent OnChangeCamera;
    /// <summary>
    /// Snaps to the preset serialized in nowFollowData, using a copy of it.
    /// </summary>
    void Start()
    {
        if (nowFollowData != null)
        {
            GetCameraValue(nowFollowData, false);
        }
    }

    /// <summary>
    /// Linear search, so with duplicate names the first wins. An unknown name gives null, which
    /// GetCameraValue logs.
    /// </summary>
    public SmoothFollowData ReturnCamera(string cameraName)
    {
        for (var i = 0; i < cameraList.Count; i++)
        {
            if (cameraList[i].name == cameraName)
            {
                return cameraList[i];
            }
        }
        return null;
    }


    /// <summary>
    /// Leaves target alone for now. GetCameraValue swaps it in later, without raising
    /// OnChangeTarget.
    /// </summary>
    public void ChangeTargetAtNext(Transform newTarget)
    {
        nextTarget = newTarget;

    }

    /// <summary>
    /// The event fires only when the target actually changes.
    /// </summary>
    public void ChangeTargetNow(Transform newTarget)
    {
        if (newTarget != target)
        {//如果不是当前的,则设置为新跟随目标.
            target = newTarget;
            if (OnChangeTarget != null)
                OnChangeTarget(target, nowFollowData);
        }
    }

    /// <summary>
    /// Stores newData itself, without copying, in every entry with this name, so later edits to
    /// newData change the preset. The live view keeps its older copy until the next camera change.
    /// </summary>
    public void FreashCameraData(string cameraName, SmoothFollowData newData)
    {
        for (var i = 0; i < cameraList.Count; i++)
        {
            if (cameraList[i].name == cameraName)
            {
                cameraList[i] = newData;
            }
        }
    }

    /// <summary>
    /// The name is resolved now, and the preset is applied without smoothing fadeTime seconds later
    /// through FadeChange2. An unknown name is only logged at that point.
    /// </summary>
    public void ChangeCameraByNameWithFade(string cameraName, float fadeTime = 0.5f, float keepTime = 0)
    {
        fadeCameraData = ReturnCamera(cameraName);
        FadeEffect.DoFade(fadeTime, gameObject, "FadeChange", keepTime);
        Invoke("FadeChange2", fadeTime);
    }

    /// <summary>
    /// Replaces only the first entry with a matching name, and re-points the live view when it is
    /// that same view. The live view gets its own copy, so drift and wall changes leave cameraList
    /// as it is, and wall detection restores the new distance.
    /// </summary>
    public void OverrideCamera(SmoothFollowData cameraData)
    {
        for (var i = 0; i < cameraList.Count; i++)
        {
            if (cameraList[i].name == cameraData.name)
            {
                cameraList[i] = cameraData.Copy();
                // nowFollowData must already hold a view here.
                if (nowFollowData.name == cameraList[i].name)
                {
                    nowFollowData = cameraList[i].Copy();
                    oldDistance = nowFollowData.distance;
                }
                Debug.Log("Override:" + cameraData.name);
                break;
            }
        }
    }

    void FadeChange()
    {

    }
    void FadeChange2()
    {
        GetCameraValue(fadeCameraData, false);
    }

    /// <summary>
    /// 切换摄像机模式
    /// </summary>
    /// <param name="cameraName"></param>
    public void ChangeCameraByName(string cameraName, bool smooth = true)
    {
        // With smooth true the eased state is kept, so the camera glides into the new preset. With
        // false it snaps.
        SmoothFollowData newCameraData = ReturnCamera(cameraName);
        GetCameraValue(newCameraData, smooth);
    }

    /// <summary>
    /// Every camera switch goes through here. It copies the preset into nowFollowData, records its
    /// distance for wall detection, takes over any pending target, snaps if asked, then raises
    /// OnChangeCamera.
    /// </summary>
    void GetCameraValue(SmoothFollowData data, bool smooth = true)
    {
        if (data != null)
        {
            nowFollowData = data.Copy();
            oldDistance = nowFollowData.distance;

            if (nextTarget != null)
            {
                target = nextTarget;
                nextTarget = null;
            }

            if (!smooth)
            {//瞬间就到那里.
                // Repeated unsmoothed passes are needed because the first pass may only look up
                // AnchorPoint, and later passes place the anchor at the distance that wall
                // detection already shortened.
                UpdateCamera(true);
                UpdateCamera(true);
                UpdateCamera(true);
                // Seeds the eased state with the snapped pose, so later smooth frames start from
                // here.
                wantAngle = transform.eulerAngles;
                wantPosition = transform.FindChild("AnchorPoint").transform.localPosition;
            }

            if (OnChangeCamera != null)
                OnChangeCamera(target, nowFollowData);
        }
        else
        {
            Debug.Log("没有这个名字的摄像头.");
        }
    }

    /// <summary>
    /// Blocks overlapping shakes, and ShakeOver clears it when the tween completes.
    /// </summary>
    bool isShaking;

    /// <summary>
    /// Unlike ShakeCamera, this ignores useShake. It needs AnchorPoint, which UpdateCamera finds on
    /// its first run. A call made during a shake is dropped and its callback never runs.
    /// </summary>
    public void Shake(float duration, System.Action _callBack = null, float strength = 1, int vibrato = 10, float randmness = 90, bool snapping = false)
    {
        if (!isShaking)
        {
            AnchorPoint.GetComponentInChildren<Camera>().transform.DOShakePosition(duration, strength, vibrato, randmness, snapping).OnComplete(() =>
            {
                ShakeOver();
                if (_callBack != null)
                {
                    _callBack();
                }

            });
            isShaking = true;
        }
    }

    public void ShakeCamera(float duration, float strength = 1, int vibrato = 10, float randmness = 90, bool snapping = false)
    {
        if (!isShaking && nowFollowData.useShake)
        {
            AnchorPoint.GetComponentInChildren<Camera>().transform.DOShakePosition(duration, strength, vibrato, randmness, snapping).OnComplete(ShakeOver);
            isShaking = true;
            Debug.Log("Shake");
        }
    }

    /// <summary>
    /// Puts the camera back at the anchor's origin, which removes any leftover shake offset.
    /// </summary>
    void ShakeOver()
    {
        AnchorPoint.GetComponentInChildren<Camera>().transform.localPosition = Vector3.zero;
        isShaking = false;
    }

    /// <summary>
    /// 更新摄像机的坐标和角度.
    /// </summary>
    public void UpdateCamera(bool ignoreTimedeltaTime = false)
    {
        // Without a target nothing moves, not even during the snap passes.
        if (!target)
            return;

        // FreeMode eases each Euler axis separately with LerpAngle, which takes the short way
        // around 360.
        if (nowFollowData.motionType == CameraMotionType.FreeMode)
        {
            if (nowFollowData.rotationVec3Damping.x != 0)
            {
                wantAngle.x = Mathf.LerpAngle(wantAngle.x, target.eulerAngles.x + nowFollowData.angleOffset.x, nowFollowData.rotationVec3Damping.x * Time.deltaTime);
            }
            else
            {
                // At 60 fps, rate 3 closes 5% of the remaining gap each frame.
                wantAngle.x = Mathf.LerpAngle(wantAngle.x, nowFollowData.angleOffset.x, 3 * Time.deltaTime);
            }


            if (nowFollowData.rotationVec3Damping.y != 0)
            {
                wantAngle.y = Mathf.LerpAngle(wantAngle.y, target.eulerAngles.y + nowFollowData.angleOffset.y, nowFollowData.rotationVec3Damping.y * Time.deltaTime);
            }
            else
            {
                wantAngle.y = Mathf.LerpAngle(wantAngle.y, nowFollowData.angleOffset.y, 3 * Time.deltaTime);
            }


            if (nowFollowData.rotationVec3Damping.z != 0)
            {
                wantAngle.z = Mathf.LerpAngle(wantAngle.z, target.eulerAngles.z + nowFollowData.angleOffset.z, nowFollowData.rotationVec3Damping.z * Time.deltaTime);
            }
            else
            {
                wantAngle.z = Mathf.LerpAngle(wantAngle.z, nowFollowData.angleOffset.z, 3 * Time.deltaTime);

            }
        }

        if (nowFollowData.useJumpRoateEffect)
        {
            // For example, jumpRotateValue 1 with the target rising at 30 units/s gives 30, which
            // clamps to 20 by default and is eased in at rate 5.
            jumpangleOffset = Mathf.Lerp(jumpangleOffset, Mathf.Clamp(nowFollowData.jumpRotateValue * targetSpeed.y, nowFollowData.jumpMinAngle, nowFollowData.jumpMaxAngle), 5 * Time.deltaTime);
        }
        else
        {
            // Without the effect, the tilt eases back to zero instead of snapping.
            jumpangleOffset = Mathf.Lerp(jumpangleOffset, 0, 5 * Time.deltaTime);
        }

        if (nowFollowData.motionType == CameraMotionType.AxleSingleLerpMode)
        {
            // Blends the whole rotation at one rate toward the target's rotation followed by
            // angleOffset.
            wantAngle = Quaternion.Lerp(Quaternion.Euler(wantAngle), Quaternion.Euler(target.eulerAngles) * Quaternion.Euler(nowFollowData.angleOffset), nowFollowData.singleRotationDamping * Time.deltaTime).eulerAngles;
        }

        // The anchor aims straight back along local -Z by distance, plus positionOffset. For
        // example, distance 10 and offset (0,2,0) give (0,2,-10).
        wantPosition = Vector3.Lerp(wantPosition, new Vector3(0, 0, -nowFollowData.distance) + nowFollowData.positionOffset, nowFollowData.distanceDamping * Time.deltaTime);

        if (AnchorPoint)
        {
            // Snap passes place the anchor exactly and ignore the eased wantPosition.
            if (ignoreTimedeltaTime)
            {
                AnchorPoint.localPosition = new Vector3(0, 0, -nowFollowData.distance) + nowFollowData.positionOffset;
            }
            else
            {
                AnchorPoint.localPosition = wantPosition;
            }
        }
        else
        {
            // The lookup happens once, so positioning starts on the next call.
            AnchorPoint = transform.FindChild("AnchorPoint").transform;
        }

        // Drift changes only the live copy, so the presets in cameraList keep their offsets. Snap
        // passes skip it.
        if (nowFollowData.useLineRotate && !ignoreTimedeltaTime)
        {
            nowFollowData.angleOffset.x += nowFollowData.rotateSpeed.x * Time.deltaTime;
            nowFollowData.angleOffset.y += nowFollowData.rotateSpeed.y * Time.deltaTime;
            nowFollowData.angleOffset.z += nowFollowData.rotateSpeed.z * Time.deltaTime;
        }

        if (nowFollowData.useLineMove && !ignoreTimedeltaTime)
        {
            nowFollowData.positionOffset.x += nowFollowData.lineMoveSpeed.x * Time.deltaTime;
            nowFollowData.positionOffset.y += nowFollowData.lineMoveSpeed.y * Time.deltaTime;
            nowFollowData.positionOffset.z += nowFollowData.lineMoveSpeed.z * Time.deltaTime;
        }

        // A snap puts the rig on the target with the target's rotation plus angleOffset, with no
        // easing and no jump tilt.
        if (ignoreTimedeltaTime)
        {
            transform.rotation = Quaternion.Euler(target.eulerAngles + nowFollowData.angleOffset);
            transform.position = target.position;
        }
        else
        {
            // The jump tilt is added as pitch on local X.
            transform.rotation = Quaternion.Euler(wantAngle + new Vector3(jumpangleOffset, 0, 0));
            FixPosition(target.position);
        }
        //墙壁检测
        if (nowFollowData.isDetectWall)
        {
            RaycastHit hit;
            // Shortens the distance to the first hit on cullLayer so nothing on that layer sits
            // between target and camera. The line goes to the anchor's place at the configured
            // distance, so the distance stays short while something is in the way and the
            // configured distance comes back once the line is clear.
            if (Physics.Linecast(transform.position, transform.TransformPoint(new Vector3(0, 0, -oldDistance) + nowFollowData.positionOffset), out hit, nowFollowData.cullLayer))
            {
                nowFollowData.distance = Vector3.Distance(transform.position, hit.point);
            }
            else
            {
                nowFollowData.distance = oldDistance;
            }
        }
    }

    /// <summary>
    /// With position damping on, the rig's current offset in the target's local space is eased
    /// toward zero per axis. It trails the target on damped axes and sits on it on zero-rate axes.
    /// </summary>
    void FixPosition(Vector3 position)
    {
        if (nowFollowData.usePositionDamping)
        {
            var wantpos = target.InverseTransformPoint(transform.position);

            if (nowFollowData.positionDamping.x == 0)
            {
                wantpos.x = 0;
            }
            else
                wantpos.x = Mathf.Lerp(wantpos.x, 0, (nowFollowData.positionDamping.x) * Time.deltaTime);

            if (nowFollowData.positionDamping.y == 0)
            {
                wantpos.y = 0;
            }
            else
                wantpos.y = Mathf.Lerp(wantpos.y, 0, (nowFollowData.positionDamping.y) * Time.deltaTime);

            if (nowFollowData.positionDamping.z == 0)
            {
                wantpos.z = 0;
            }
            else
                wantpos.z = Mathf.Lerp(wantpos.z, 0, (nowFollowData.positionDamping.z) * Time.deltaTime);


            transform.position = target.TransformPoint(wantpos);
        }
        else
        {
            // Otherwise the rig sits exactly on the target, and the distance comes only from
            // AnchorPoint.
            transform.position = position;
        }
    }

    void LateUpdate()
    {
        if (updateType == SmoothFollowUpdateType.LateUpdate)
            UpdateCamera(false);
    }

    void Update()
    {
        if (!target)
            return;

        if (updateType == SmoothFollowUpdateType.Update)
            UpdateCamera(false);
        // A zero frame time would divide by zero, so the previous speed is kept.
        if (Time.deltaTime != 0)
        {
            // This is measured after the camera update. With updateType Update the camera uses
            // last frame's speed, and with LateUpdate it uses this frame's.
            targetSpeed = (target.position - oldTargetPosition) / Time.deltaTime;
        }
        oldTargetPosition = target.position;
    }

    void FixedUpdate()
    {
        if (updateType == SmoothFollowUpdateType.FixedUpdate)
            UpdateCamera(false);
    }
}
