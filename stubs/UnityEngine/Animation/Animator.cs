// Stand-in for Unity's Animator: parameters and triggers stored, the state last played or cross-faded kept
// (no state machine runs, so triggers stay set until reset), IK goals and look-at stored.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AvatarIKGoal { LeftFoot, RightFoot, LeftHand, RightHand }
    public enum AvatarIKHint { LeftKnee, RightKnee, LeftElbow, RightElbow }

    public struct AnimatorStateInfo
    {
        readonly string stateName;
        internal AnimatorStateInfo(string name) { stateName = name; }
        // Matches the state's name or its "Layer.Name" path.
        public bool IsName(string name) => stateName != null && (name == stateName || name == "Base Layer." + stateName);
    }

    public class Animator : Behaviour
    {
        [NonSerialized] readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        [NonSerialized] readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        [NonSerialized] readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        [NonSerialized] readonly HashSet<string> triggers = new HashSet<string>();
        [NonSerialized] readonly Dictionary<AvatarIKGoal, (Vector3 pos, Quaternion rot, float posWeight, float rotWeight)> goals = new Dictionary<AvatarIKGoal, (Vector3, Quaternion, float, float)>();
        [NonSerialized] readonly Dictionary<AvatarIKHint, (Vector3 pos, float weight)> hints = new Dictionary<AvatarIKHint, (Vector3, float)>();
        [NonSerialized] string state;
        public float speed { get; set; } = 1f;
        [NonSerialized] Vector3 lookAtPosition;
        [NonSerialized] float lookAtWeight;

        /// <summary>
        /// Any name is stored here; Unity accepts only parameters defined in the controller and
        /// warns about others.
        /// </summary>
        public void SetFloat(string name, float value) => floats[name] = value;
        // Damped: moves toward the value by deltaTime / (dampTime + deltaTime) of the way each call.
        public void SetFloat(string name, float value, float dampTime, float deltaTime)
        {
            float current = GetFloat(name);
            floats[name] = dampTime <= 0f ? value : current + (value - current) * Mathf.Clamp01(deltaTime / (dampTime + deltaTime));
        }
        public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0f;
        public void SetInteger(string name, int value) => ints[name] = value;
        public int GetInteger(string name) => ints.TryGetValue(name, out int v) ? v : 0;
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) ? v : triggers.Contains(name);
        public void SetTrigger(string name) => triggers.Add(name);
        public void ResetTrigger(string name) => triggers.Remove(name);

        /// <summary>
        /// Layer and time are ignored and the state changes at once; Unity applies Play at the
        /// animator's next update.
        /// </summary>
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) => state = stateName;
        /// <summary>
        /// The transition duration and offset are ignored, so the state switches at once with no
        /// blend, unlike Unity.
        /// </summary>
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity) => state = stateName;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);

        public void SetIKPosition(AvatarIKGoal goal, Vector3 position) { var g = Goal(goal); g.pos = position; goals[goal] = g; }
        public void SetIKRotation(AvatarIKGoal goal, Quaternion rotation) { var g = Goal(goal); g.rot = rotation; goals[goal] = g; }
        public void SetIKPositionWeight(AvatarIKGoal goal, float value) { var g = Goal(goal); g.posWeight = value; goals[goal] = g; }
        public void SetIKRotationWeight(AvatarIKGoal goal, float value) { var g = Goal(goal); g.rotWeight = value; goals[goal] = g; }
        public Vector3 GetIKPosition(AvatarIKGoal goal) => Goal(goal).pos;
        public float GetIKPositionWeight(AvatarIKGoal goal) => Goal(goal).posWeight;
        (Vector3 pos, Quaternion rot, float posWeight, float rotWeight) Goal(AvatarIKGoal goal)
            => goals.TryGetValue(goal, out var g) ? g : (Vector3.zero, Quaternion.identity, 0f, 0f);

        public void SetIKHintPosition(AvatarIKHint hint, Vector3 position) => hints[hint] = (position, hints.TryGetValue(hint, out var h) ? h.weight : 0f);
        public void SetIKHintPositionWeight(AvatarIKHint hint, float value) => hints[hint] = (hints.TryGetValue(hint, out var h) ? h.pos : Vector3.zero, value);

        /// <summary>
        /// Only the overall weight is kept; the body, head, eyes and clamp weights, which Unity
        /// applies, are dropped.
        /// </summary>
        public void SetLookAtWeight(float weight, float bodyWeight = 0f, float headWeight = 1f, float eyesWeight = 0f, float clampWeight = 0.5f) => lookAtWeight = weight;
        public void SetLookAtPosition(Vector3 lookAtPosition) => this.lookAtPosition = lookAtPosition;
    }
}
