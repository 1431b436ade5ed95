using System;
using UnityEngine;

namespace JointItems
{
    /// <summary>
    /// One step of a joint animation: a joint and the percent it moves to.
    /// </summary>
    [Serializable]
    public class JointItemConfigure
    {
        public JointItem jointItem;
        public float targetPercent;

        public void Init()
        {
            jointItem.Init();
        }

        /// <summary>
        /// Moves the joint to targetPercent; callBack gets the joint's object when it and its sub-joints are done.
        /// </summary>
        public void BeginAction(Action<GameObject> callBack)
        {
            jointItem.BeginAction(targetPercent, callBack);
        }
    }
}
