/*
 * Drives a single scalar joint value between actionLimit.x and actionLimit.y, either at once or by
 * stepping toward a target each frame. Subclasses override SetCurrentValue to apply that value to
 * a transform. SetTargetValue or SetPercentValue picks a direction, Update or FixedUpdate then
 * call StepAction, and CheckEndActionFlag clamps the value at the target or a limit. EndAction
 * then stops the motion and reports to FinishItem, which invokes the callback once this item and
 * every sub item have reported. JointItemSequenceAction chains steps by starting each one from the
 * previous step's completion callback, and JointItemTargetPercentControl pushes one percent to
 * many items.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

namespace JointItems
{
    public abstract class JointItem : MonoBehaviour
    {
        public Transform itemRoot;

        /// <summary>
        /// The sign is relative to actionSpeed: StepDelta carries the speed's sign, so the real
        /// motion is StepDelta times this value, and 0 makes Update and FixedUpdate skip stepping.
        /// </summary>
        public int actionDirection = 0; // down 1, stop 0 ,up -1

        /// <summary>
        /// Only one component holds the joint value: x if xAxis is set, else y if yAxis is set,
        /// otherwise z.
        /// </summary>
        public Vector3 actionCurrentValue;
        /// <summary>
        /// Percent conversions treat x as 0 percent and y as 100 percent.
        /// </summary>
        public Vector2 actionLimit;
        /// <summary>
        /// Units per second. A negative speed flips the direction that CompareWithCurrentValue and
        /// SetActionDirection choose, so the value still moves toward the target.
        /// </summary>
        public float actionSpeed;
        /// <summary>
        /// CheckEndActionFlag splits the range at this value, so a moving joint stops here from
        /// either side.
        /// </summary>
        public float targetValue;
        public bool xAxis;
        public bool yAxis;
        public bool zAxis;
        public List<JointItem> connectedItems = new List<JointItem>();
        /// <summary>
        /// Selects which loop steps the value and which delta time StepDelta uses; any other value
        /// gives a zero step and no stepping.
        /// </summary>
        public UpdateType updateType;

        public float Length
        {
            // Absolute, so the order of the two limits does not change it; percent conversions and
            // RecaculateActionSpeed rely on it.
            get { return Mathf.Abs(actionLimit.y - actionLimit.x); }
        }

        /// <summary>
        /// Set by BeginAction; while it is null, FinishItem records nothing.
        /// </summary>
        public Action<GameObject> endActionCallBack;
        public bool autoFreshItem;

        /// <summary>
        /// Holds the objects that have reported completion; SetTargetValue clears it before each
        /// new move.
        /// </summary>
        public List<GameObject> subJointItemFinishGameObject = new List<GameObject>();

        public List<JointItemConfigure> subJointItem;

        /// <summary>
        /// Parallel to checkFreshRelativeValueList, which caches the last value seen from each item
        /// here.
        /// </summary>
        public List<JointItem> checkFreshRelativeList = new List<JointItem>();
        public List<float> checkFreshRelativeValueList = new List<float>();

        /// <summary>
        /// Editor reset points itemRoot at this object's own transform before Init runs.
        /// </summary>
        public virtual void Reset()
        {
            itemRoot = transform;
            this.Init();
        }

        public virtual void Start()
        {
            this.Init();
        }


        public virtual void Update()
        {
            if (updateType == UpdateType.NormalUpdate || updateType == UpdateType.IgnoreTimeScale)
            {
                if (actionDirection != 0)
                {
                    StepAction(actionDirection);
                }
            }
        }

        public virtual void FixedUpdate()
        {
            if (updateType == UpdateType.Fixed)
            {
                if (actionDirection != 0)
                {
                    StepAction(actionDirection);
                }
            }
        }


        public virtual void Init()
        {
        }

        [ContextMenu("FreshItem")]
        public virtual void FreshItem()
        {
            FreshConnectedItem();
        }

        //刷新通知 ignorePreState 忽略之前的状态，通常用于关节手动设置值以后强制刷新，传入的会覆盖自动刷新的设置
        public virtual void FreshItem(bool ignorePreState)
        {
            // Refreshes when forced, when autoFreshItem is set, or when a watched item's value has
            // changed.
            if (ignorePreState || autoFreshItem || CheckNeedFreshItem())
            { //刷新所有的子项，强制刷新所有
                this.FreshItem();
            }
        }

        /// <summary>
        /// Compares each watched item's current value with its cached one and updates the cache, so
        /// a change triggers only one refresh. A missing cache slot is filled with float.MaxValue,
        /// so the first check almost always reports a change.
        /// </summary>
        public virtual bool CheckNeedFreshItem()
        {
            bool needFreshFlag = false;
            for (int i = 0; i < checkFreshRelativeList.Count; i++)
            {
                if (checkFreshRelativeValueList.Count <= i)
                {
                    checkFreshRelativeValueList.Add(float.MaxValue);
                }

                if (checkFreshRelativeValueList[i] != checkFreshRelativeList[i].GetCurrentValue())
                {
                    checkFreshRelativeValueList[i] = checkFreshRelativeList[i].GetCurrentValue();
                    needFreshFlag = true;
                }
            }

            return needFreshFlag;
        }

        public virtual void FreshConnectedItem()
        {
            for (int i = 0; i < connectedItems.Count; i++)
            {
                connectedItems[i].FreshItem();
            }
        }

        /// <summary>
        /// Tests the range below the target and then the range above it. Example: limits 0..10 and
        /// target 4; stepping up to 4.2 hits the first range and clamps to 4, while stepping down
        /// to 3.9 hits the second range and also clamps to 4.
        /// </summary>
        public bool CheckEndActionFlag(ref float value)
        {
            if (CheckEndActionFlag(ref value, actionLimit.x, targetValue))
            {
                return true;
            }

            if (CheckEndActionFlag(ref value, targetValue, actionLimit.y))
            {
                return true;
            }

            return false;
        }

        public virtual bool CheckEndActionFlag(ref float value, float lowLimit, float highLimit)
        {
            float minValue = Mathf.Min(lowLimit, highLimit);
            float maxValue = Mathf.Max(lowLimit, highLimit);
            bool limitReached = true;
            // The delta's sign is the real direction of motion this frame, so only overshooting in
            // that direction counts as reaching an end.
            float delta = StepDelta() * actionDirection;
            if (value <= minValue && delta < 0)
            {
                value = minValue;
            }
            else if (value >= maxValue && delta > 0)
            {
                value = maxValue;
            }
            else
            {
                limitReached = false;
            }

            return limitReached;
        }

        public virtual void StepAction(float action) //0～1
        {
            // A joint that watches other items never steps by itself; it only refreshes when one
            // of them has changed.
            if (checkFreshRelativeList.Count != 0)
            {
                FreshItem(false);
                return;
            }

            // Reads, steps, checks the end, then writes, so the clamp from CheckEndActionFlag
            // lands exactly on the target or limit.
            float value = GetCurrentValue();
            float delta = StepDelta();
            value += delta * action;
            bool endAction = CheckEndActionFlag(ref value);
            SetCurrentValue(value);

            // EndAction runs after the final value is written, so the finish callback sees the
            // value reached.
            if (endAction)
            {
                EndAction();
            }
        }

        /// <summary>
        /// Negative when actionSpeed is negative.
        /// </summary>
        public float StepDelta()
        {
            float step = 0;
            if (updateType == UpdateType.NormalUpdate)
            {
                step = actionSpeed * Time.deltaTime;
            }
            else if (updateType == UpdateType.IgnoreTimeScale)
            {
                step = actionSpeed * Time.unscaledDeltaTime;
            }
            else if (updateType == UpdateType.Fixed)
            {
                step = actionSpeed * Time.fixedDeltaTime;
            }

            return step;
        }

        /// <summary>
        /// Sets the speed so that a full range takes the given duration. Example: Length 10 and
        /// duration 2 give 5 units per second. The absolute value drops any negative sign the speed
        /// had.
        /// </summary>
        public void RecaculateActionSpeed(float duration)
        {
            actionSpeed = (Mathf.Abs(Length / duration));
        }

        /// <summary>
        /// The callback is stored first so that an immediate finish inside SetPercentValue is
        /// already recorded. Re-applying the current value lets subclasses push it to their
        /// transform. Each sub item reports back through FinishItem.
        /// </summary>
        public virtual void BeginAction(float percent, Action<GameObject> callBack)
        {
            endActionCallBack = callBack;
            //设置当前的位置
            SetCurrentValue(GetCurrentValue());
            //设置目标值
            SetPercentValue(percent, false);
            for (int i = 0; i < subJointItem.Count; i++)
            {
                subJointItem[i].BeginAction(FinishItem);
            }
        }

        public virtual void EndAction()
        {
            //停止运动
            SetActionDirection(0);
            //表示当前节点完成了
            FinishItem(gameObject);
        }

        public void SetActionDirection(int targetDirection)
        {
            SetActionDirection(targetDirection, targetValue);
        }

        /// <summary>
        /// Returns early if nothing changes. Refuses to move further when the joint already sits at
        /// 100 percent or 0 percent in the direction the speed maps to; for example, speed 5 and
        /// direction 1 at 100 percent becomes 0. The target is only replaced when moving.
        /// </summary>
        public virtual void SetActionDirection(int targetDirection, float newTargetValue) //1 down , -1 up
        {
            if (targetDirection == actionDirection) //设置方向和之前的方向一样
            {
                if (newTargetValue == targetValue || targetDirection == 0)
                {
                    return;
                }
            }

            if (targetDirection != 0)
            {
                float currentPercent = GetPercentValue();
                if (targetDirection * Math.Sign(actionSpeed) > 0 && currentPercent == 100)
                {
                    targetDirection = 0;
                }

                if (targetDirection * Math.Sign(actionSpeed) < 0 && currentPercent == 0)
                {
                    targetDirection = 0;
                }
            }

            actionDirection = targetDirection;
            if (actionDirection != 0) //通过添加自动判定结束点
            {
                targetValue = newTargetValue;
            }
        }

        /// <summary>
        /// Completion needs one report from this item plus one from each sub item, so the count is
        /// compared with subJointItem.Count + 1.
        /// </summary>
        public virtual void FinishItem(GameObject item)
        {
            if (endActionCallBack != null)
            {
                subJointItemFinishGameObject.Add(item);
            }

            if (subJointItemFinishGameObject.Count >= (subJointItem.Count + 1)) //主节点完成以后，子节点也完成则调用完成函数
            {
                if (endActionCallBack != null)
                {
                    endActionCallBack(gameObject);
                }
            }
        }


        public float GetPercentValue()
        {
            return GetPercentFromValue(GetCurrentValue());
        }

        public void SetPercentValue(float percent)
        {
            SetPercentValue(percent, true);
        }

        /// <summary>
        /// The one-argument overload passes true and jumps at once; false moves over time.
        /// </summary>
        public void SetPercentValue(float percent, bool immediatelyFlag)
        {
            SetTargetValue(GetValueFromPercent(percent), immediatelyFlag);
        }

        public void SetTargetValue(float value)
        {
            SetTargetValue(value, true);
        }

        /// <summary>
        /// If the remaining distance is less than one step, it snaps and ends. Example: current 2,
        /// target 2.05 and a step of 0.1 snap to 2.05 and call EndAction. A caller-requested
        /// immediate set leaves action at -1, so it writes the value without EndAction. A
        /// within-tolerance comparison returns 0 and also ends.
        /// </summary>
        public virtual void SetTargetValue(float value, bool immediatelyFlag)
        {
            subJointItemFinishGameObject.Clear();
            targetValue = value;
            int action = -1;
            //如果距离过小直接设置
            if (Mathf.Abs(targetValue - GetCurrentValue()) < Mathf.Abs(StepDelta()))
            {
                immediatelyFlag = true;
                action = 0;
            }

            if (immediatelyFlag)
            {
                SetCurrentValue(targetValue);
            }
            else
            {
                action = CompareWithCurrentValue(targetValue);
                SetActionDirection(action);
            }

            if (action == 0)
            {
                EndAction();
            }
        }

        public virtual void SetCurrentValue(float value)
        {
            // Subclasses call this first and then copy actionCurrentValue to their transform.
            value = Mathf.Clamp(value, actionLimit.x, actionLimit.y);
            if (xAxis)
            {
                actionCurrentValue.x = value;
            }
            else if (yAxis)
            {
                actionCurrentValue.y = value;
            }
            else
            {
                actionCurrentValue.z = value;
            }
        }

        public float GetCurrentValue()
        {
            if (xAxis)
            {
                return actionCurrentValue.x;
            }
            else if (yAxis)
            {
                return actionCurrentValue.y;
            }
            else
            {
                return actionCurrentValue.z;
            }
        }

        /// <summary>
        /// Clamps percent to 0..100. Example: limits 10..30 and 25 percent give 20 × 0.25 + 10 =
        /// 15.
        /// </summary>
        public float GetValueFromPercent(float percent)
        {
            return (Length *
                    (Mathf.Clamp(percent, 0, 100) / 100.0f)) //0～1
                   + actionLimit.x;
        }

        public float GetPercentFromValue(float value)
        {
            // Truncates to two decimals. Example: limits 10..30 and value 12.3456 give 0.11728,
            // then 1172, then 11.72.
            return (int) (Mathf.Clamp01((value - actionLimit.x) / (Length)) * 10000) / 100.0f;
        }

        /// <summary>
        /// Values within 0.01 count as equal and return 0.
        /// </summary>
        public int CompareWithCurrentValue(float value) //比较当前的值与目标值，返回一个相对于actionLimit的方向值，-1或者1
        {
            int result = 0;
            float currentValue = GetCurrentValue();
            if (Mathf.Abs(currentValue - value) <= 0.01)
            {
                return result;
            }

            if (value > currentValue)
            {
                result = 1;
            }
            else
            {
                result = -1;
            }

            if (actionSpeed < 0)
            {
                result *= -1;
            }

            return result;
        }


        /// <summary>
        /// True only while a direction is set and the joint is strictly between 0 and 100 percent.
        /// </summary>
        public bool InActionState()
        {
            bool result = true;
            float currentPercent = GetPercentValue();
            if (actionDirection == 0)
            {
                result = false;
            }

            if (currentPercent == 100)
            {
                result = false;
            }

            if (currentPercent == 0)
            {
                result = false;
            }

            return result;
        }


        //缩放坐标转为正常坐标
        public void LocalScalePositionToNormalScale(ref Vector3 localPosition)
        {
            // Multiplies by itemRoot's own local scale so that a point from InverseTransformPoint
            // is measured without that transform's scaling; parent scales still apply.
            localPosition.x = localPosition.x * itemRoot.localScale.x;
            localPosition.y = localPosition.y * itemRoot.localScale.y;
            localPosition.z = localPosition.z * itemRoot.localScale.z;
        }
    }

    /// <summary>
    /// 平行关节动画组
    /// </summary>
    [Serializable]
    public class JointItemParallelAction
    {
        public JointItemSequenceAction sequenceAction;
        public List<JointItemConfigure> parallelAction = new List<JointItemConfigure>(); //同步组

        /// <summary>
        /// Clears the nested sequence's running flag first so that BeginSequenceAction does not
        /// skip it, which restarts the sequence.
        /// </summary>
        public void BeginAction()
        {
            if (sequenceAction != null)
            {
                if (sequenceAction.inSequenceActionState)
                {
                    sequenceAction.inSequenceActionState = false;
                }

                sequenceAction.BeginSequenceAction();
            }

            for (int i = 0; i < parallelAction.Count; i++)
            {
                // Parallel items start without a callback, so their completion is not tracked.
                parallelAction[i].BeginAction(null);
            }
        }
    }

    /// <summary>
    /// 一个序列动画块,包含按顺序执行的一系列关节动画块，顺序执行的单元为平行动画块
    /// </summary>
    public class JointItemSequenceAction : MonoBehaviour
    {
        /// <summary>
        /// While set, BeginSequenceAction returns at once, which prevents overlapping runs.
        /// </summary>
        public bool inSequenceActionState;
        public UnityEvent begineEvent = new UnityEvent();
        public UnityEvent finishEvent = new UnityEvent();
        public List<JointItemConfigure> sequenceAction = new List<JointItemConfigure>(); //需按序列执行的单元
        public List<JointItemParallelAction> sequenceActionSynchronization = new List<JointItemParallelAction>(); //按序列执行的同步任务组
        /// <summary>
        /// One entry per finished step; its count is also the index of the next step to start.
        /// </summary>
        public List<GameObject> currentActionList = new List<GameObject>();
        private Action sequenceActionCallBack;

        public void Init()
        {
            //初始化子对现象
            for (int i = 0; i < sequenceAction.Count; i++)
            {
                if (sequenceAction[i] != null)
                {
                    sequenceAction[i].Init();
                }
            }
        }

        [ContextMenu("BeginSequenceAction")]
        public void BeginSequenceAction()
        {
            BeginSequenceAction(null);
        }

        /// <summary>
        /// Steps start one by one: each is begun with SequenceActionFinish as its callback, and
        /// that callback starts the next step.
        /// </summary>
        public void BeginSequenceAction(Action callBack)
        {
            if (inSequenceActionState)
            {
                return;
            }

            begineEvent.Invoke();
            currentActionList.Clear();
            inSequenceActionState = true;
            sequenceActionCallBack = callBack;

            //开始执行第一个action
            if (sequenceAction.Count > 0)
            {
                // The list was just cleared, so this starts step 0.
                ExecuteIndexAction(currentActionList.Count);
            }
        }

        //子动作完成时候需要回调的
        public void SequenceActionFinish(GameObject item)
        {
            if (sequenceAction.Count < 1)
            {
                return;
            }

            currentActionList.Add(item);
            //完成
            if (currentActionList.Count >= sequenceAction.Count)
            {
                finishEvent.Invoke();
                inSequenceActionState = false;

                if (sequenceActionCallBack != null)
                {
                    sequenceActionCallBack();
                }
            }
            else
            {
                ExecuteIndexAction(currentActionList.Count);
            }
        }

        //开始进行下一个动作
        private void ExecuteIndexAction(int index)
        {
            if (sequenceAction.Count > index)
            {
                sequenceAction[index].BeginAction(SequenceActionFinish);
            }
            // The parallel group at the same index starts alongside the step; missing groups are
            // skipped.
            if (sequenceActionSynchronization.Count > index)
            {
                sequenceActionSynchronization[index].BeginAction();
            }
        }

        [ContextMenu("ReverseSequence")]
        public void ReverseSequence()
        {
            // The parallel list is padded with empty groups to the step count first so both lists
            // stay index-aligned after being reversed.
            for (int i = 0; i < sequenceAction.Count; i++)
            {
                if (sequenceActionSynchronization.Count <= i)
                {
                    sequenceActionSynchronization.Add(new JointItemParallelAction());
                }
            }

            sequenceAction.Reverse();
            sequenceActionSynchronization.Reverse();
        }
    }

    /// <summary>
    /// 以百分比的方式来控制
    /// </summary>
    public class JointItemTargetPercentControl : MonoBehaviour
    {
        public List<JointItem> itemList = new List<JointItem>();
        public float targetPercentValue;
        public float currentPercentValue;
        public bool immediatelyFlag;
        public bool reverseSliderValue;
        public bool ignoreTargetValue;

        void Reset()
        {
            GetJointItems();
        }

        [ContextMenu("GetJointItems")]
        public void GetJointItems()
        {
            itemList.Clear();
            itemList.AddRange(gameObject.GetComponentsInChildren<JointItem>());
        }

        // Use this for initialization
        void Start()
        {
            // Items take the inspector percent immediately at start.
            for (int i = 0; i < itemList.Count; i++)
            {
                if (itemList[i] != null)
                {
                    itemList[i].Init();
                    itemList[i].SetPercentValue(targetPercentValue);
                }
            }
        }

        // Update is called once per frame
        void Update()
        {
            // Reapplies whenever the requested percent differs from the last one applied;
            // OnSliderValueControl only writes the request.
            if (targetPercentValue != currentPercentValue)
            {
                {
                    SetTargetPercentValue(targetPercentValue, immediatelyFlag);
                }
            }
        }

        [ContextMenu("SetTargetPercentValue")]
        public void SetTargetPercentValue()
        {
            // Re-applies the last percent that was applied.
            SetTargetPercentValue(currentPercentValue, immediatelyFlag);
        }

        public void SetTargetPercentValue(float percent, bool immediately = false)
        {
            currentPercentValue = percent;
            for (int i = 0; i < itemList.Count; i++)
            {
                if (itemList[i] != null)
                {
                    itemList[i].SetPercentValue(percent, immediately);
                }
            }
        }

        public void SetSpeedByTime(float time)
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                if (itemList[i] != null)
                {
                    itemList[i].RecaculateActionSpeed(time);
                }
            }
        }

        public void OnSliderValueControl(UnityEngine.UI.Slider slider)
        {
            // With reverse set, the value is mirrored within the slider range. Example: max 100
            // and value 30 give 70.
            targetPercentValue = slider.value;

            if (reverseSliderValue)
            {
                targetPercentValue = slider.maxValue - slider.value;
            }
        }

        public void SetActionDirection(int direction)
        {
            // With ±float.MaxValue as the target, the joint stops at its limit instead. Direction
            // 0 keeps each item's own target, so items that are already stopped return early.
            float unreachableValue = float.MaxValue * direction;

            for (int i = 0; i < itemList.Count; i++)
            {
                if (itemList[i] != null)
                {
                    if (direction == 0)
                    {
                        itemList[i].SetActionDirection(direction, itemList[i].targetValue);
                    }
                    else
                    {
                        itemList[i].SetActionDirection(direction, unreachableValue);
                    }
                }
            }
        }
    }
}
