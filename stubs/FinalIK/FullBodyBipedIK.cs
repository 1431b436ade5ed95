// Stand-in for Final IK's FullBodyBipedIK and its solver: plain holders of the IK settings (IK is animation, nothing is solved).
using System;
using System.Linq;
using UnityEngine;

namespace RootMotion.FinalIK
{
    public enum FullBodyBipedEffector { Body, LeftShoulder, RightShoulder, LeftThigh, RightThigh, LeftHand, RightHand, LeftFoot, RightFoot }

    [Serializable]
    public class IKEffector
    {
        public Transform target;
        public float positionWeight, rotationWeight;
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
    }

    [Serializable]
    public class IKSolverFullBodyBiped
    {
        public Transform rootNode;
        public float IKPositionWeight = 1f;
        public IKEffector[] effectors = Enum.GetValues(typeof(FullBodyBipedEffector)).Cast<object>().Select(_ => new IKEffector()).ToArray();
        public IKEffector GetEffector(FullBodyBipedEffector effector) => effectors[(int)effector];
    }

    public class FullBodyBipedIK : MonoBehaviour
    {
        public IKSolverFullBodyBiped solver = new IKSolverFullBodyBiped();

        /// <summary>Binds the solver to this character (the real one finds the biped bones under it).</summary>
        public void AutoDetectReferences() => solver.rootNode = transform;
    }
}
