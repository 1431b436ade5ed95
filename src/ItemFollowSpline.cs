/*
 * Moves a transform along a Curvy spline at constant speed in unscaled time, starting at InitialF
 * and stepping in whichever of Update, LateUpdate or FixedUpdate UpdateIn selects. StartMove waits
 * for the spline to initialize, snaps the object to the start point and disables the spline
 * component before setting isMoving. doUpdate then advances TF with MoveFast and applies the
 * interpolated position and rotation through FreshItem. If a step throws or yields a NaN position,
 * movement stops, the spline is re-enabled and the run restarts from InitialF 0.1 s later. With
 * Clamp clamping, reaching TF 0.99 invokes overEvents.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using FluffyUnderware.Curvy;
using UnityEngine.Events;

public class ItemFollowSpline : MonoBehaviour
{
    /// <summary>
    /// When left unset, mTransform falls back to this object's own transform; when set, that other
    /// transform is the one moved.
    /// </summary>
    [SerializeField] private Transform _mTransform;
    public CurvySpline Spline;
    public CurvyClamping Clamping;
    [Range(0, 1)] public float InitialF;
    public bool Forward = true;
    public float Speed;
    public bool followSplineRotation = true;
    public CurvyUpdateMethod UpdateIn;
    /// <summary>
    /// Current spline position as TF, advanced in place by MoveFast.
    /// </summary>
    private float mTF;
    public bool isMoving = false;
    public Vector3 targetPos, targetTan, targetUp;
    public UnityEvent overEvents = new UnityEvent();

    private Transform mTransform
    {
        get
        {
            if (_mTransform == null)
            {
                _mTransform = this.transform;
            }
            return _mTransform;
        }
    }

    public float TF
    {
        get
        {
            return mTF;
        }
        set
        {
            mTF = value;
        }
    }

    public int Dir
    {
        get { return Forward ? 1 : -1; }
        set
        {
            // Zero counts as forward.
            bool isForward = (value >= 0);
            if (isForward != Forward)
                Forward = isForward;
        }
    }

    // Use this for initialization
    public void Start()
    {
        // OnEnable also starts StartMove and Unity calls it before Start, so the first activation
        // launches two runs, each resetting TF to InitialF.
        StartCoroutine(StartMove());
    }

    public void OnEnable()
    {
        ReStart();
    }

    [ContextMenu("Test")]
    public void ReStart()
    {
        StartCoroutine(StartMove());
    }

    public void StartWithDelay(float delay)
    {
        DOVirtual.DelayedCall(delay, () =>
        {
            StartCoroutine(StartMove());
        });
    }

    public void MoveOver()
    {
        if (overEvents != null)
            overEvents.Invoke();
        isMoving = false;
    }

    IEnumerator StartMove()
    {
        mTF = InitialF;
        // Speed is kept non-negative; direction comes from Forward through Dir.
        Speed = Mathf.Abs(Speed);
        if (Spline)
        {
            while (!Spline.IsInitialized)
            {
                yield return null;
            }
            InitPosAndRot();
            // Only the failure path in doUpdate turns the spline component back on.
            Spline.enabled = false;
        }
        isMoving = true;
    }

    void Update()
    {
        if (UpdateIn == CurvyUpdateMethod.Update)
        {
            doUpdate();
        }
    }

    void LateUpdate()
    {
        if (UpdateIn == CurvyUpdateMethod.LateUpdate)
        {
            doUpdate();
        }
    }

    void FixedUpdate()
    {
        if (UpdateIn == CurvyUpdateMethod.FixedUpdate)
        {
            doUpdate();
        }
    }

    private void doUpdate()
    {
        if (!isMoving)
            return;
        if (!Spline || Spline.ControlPointCount == 0)
            return;
        // Outside play mode the object is only held at the InitialF point.
        if (Application.isPlaying)
        {
            int direction = Dir;
            bool isCatchException = false;
            try
            {
                // The step is Speed times the unscaled frame time, using the fixed step in
                // FixedUpdate; Speed 2 over a 0.02 s step passes 0.04 to MoveFast.
                Spline.MoveFast(ref mTF, ref direction, Speed * (UpdateIn == CurvyUpdateMethod.FixedUpdate ? Time.fixedUnscaledDeltaTime : Time.unscaledDeltaTime), Clamping);
                getInterpolatedSourcePosition(Spline, mTF, out targetPos, out targetTan, out targetUp);
            }
            catch (System.Exception)
            {
                isCatchException = true;
            }
            if (isCatchException || !FreshItem())    //固定频率无法正确记录并生效，故采用异常判断方法
            {
                isMoving = false;
                Spline.enabled = true;
                // ReStart resets TF to InitialF, so after a failure the run starts over rather
                // than resuming.
                DOVirtual.DelayedCall(.1f, () =>
                {
                    ReStart();
                });
                return;
            }

            // MoveFast can change the direction it is given, so it is written back into
            // Forward.
            Dir = direction;
            // MoveOver clears isMoving, so overEvents fires once per run; other clamping modes
            // never reach this call.
            if (Clamping == CurvyClamping.Clamp && mTF >= .99f)
            {
                MoveOver();
            }
        }
        else
        {
            InitPosAndRot();
        }
    }

    void getInterpolatedSourcePosition(CurvySpline spline, float tf,
        out Vector3 position, out Vector3 tangent, out Vector3 up)
    {
        position = CurvySplineAdapter.WorldPosition(spline, tf);
        tangent = CurvySplineAdapter.TfToForward(spline, tf);
        up = CurvySplineAdapter.TfToUpward(spline, tf);
    }

    public void InitPosAndRot()
    {
        if (!Spline)
            return;
        // When the object already sits on the InitialF point and the target values are that point,
        // FreshItem reuses them.
        if (CurvySplineAdapter.WorldPosition(Spline, InitialF) != mTransform.position || targetPos != mTransform.position)
        {
            getInterpolatedSourcePosition(Spline, InitialF, out targetPos, out targetTan, out targetUp);
        }
        FreshItem();
    }

    //更新位置与朝向
    private bool FreshItem()
    {
        //检测是否抛出异常
        if (float.IsNaN(targetPos.x) || float.IsNaN(targetPos.y) || float.IsNaN(targetPos.z))
        {
            return false;
        }

        //更新位置
        mTransform.position = targetPos;
 
        //更新方向
        if (followSplineRotation && targetTan != Vector3.zero)  //判断是否面向路径切线方向
            mTransform.rotation = Quaternion.LookRotation(targetTan, targetUp);
        return true;
    }
}
