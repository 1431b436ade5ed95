// Stand-in for Unity's Rigidbody: a plain body that moves by its velocity each fixed step (forces change
// the velocity, drag damps it); no gravity and no collision response.
using System;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezePosition = 14,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeRotation = 112, FreezeAll = 126
    }
    public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
    public enum CollisionDetectionMode { Discrete, Continuous, ContinuousDynamic, ContinuousSpeculative }

    public class Rigidbody : Component
    {
        [NonSerialized] Vector3 linear, angular;
        [NonSerialized] bool sleeping;

        public float mass = 1f;
        public float drag;
        public float angularDrag = 0.05f;
        public float maxAngularVelocity = 7f;
        public bool useGravity = true;
        public bool isKinematic;
        public RigidbodyConstraints constraints;
        public RigidbodyInterpolation interpolation;
        public CollisionDetectionMode collisionDetectionMode;
        public Vector3 centerOfMass;

        public Rigidbody() => PhysicsWorld.Add(this);

        public Vector3 velocity { get => linear; set { linear = value; sleeping = false; } }
        public Vector3 angularVelocity { get => angular; set { angular = value; sleeping = false; } }
        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }

        /// <summary>
        /// The transform moves at once here; Unity's MovePosition moves the body during the next
        /// physics step.
        /// </summary>
        public void MovePosition(Vector3 position) => this.position = position;
        public void MoveRotation(Quaternion rotation) => this.rotation = rotation;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { if (!isKinematic) velocity += Change(force, mode); }
        public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force) => AddForce(transform.TransformDirection(force), mode);
        // The inertia is taken as the mass.
        public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) { if (!isKinematic) angularVelocity += Change(torque, mode); }

        Vector3 Change(Vector3 f, ForceMode mode)
        {
            float m = mass > 0f ? mass : 1f, dt = Time.fixedDeltaTime;
            switch (mode)
            {
                case ForceMode.Force: return f / m * dt;
                case ForceMode.Acceleration: return f * dt;
                case ForceMode.Impulse: return f / m;
                default: return f;
            }
        }

        public void Sleep() { linear = angular = Vector3.zero; sleeping = true; }
        public void WakeUp() => sleeping = false;
        public bool IsSleeping() => sleeping;

        // One fixed step: drag, constraints, then the move and turn of the transform.
        internal void Integrate(float dt)
        {
            // Gravity is never applied in this stub, whatever useGravity says; in Unity a
            // non-kinematic body with useGravity set falls.
            if (isKinematic || sleeping) return;
            linear = Free(linear * Mathf.Clamp01(1f - drag * dt), RigidbodyConstraints.FreezePositionX);
            angular = Vector3.ClampMagnitude(Free(angular * Mathf.Clamp01(1f - angularDrag * dt), RigidbodyConstraints.FreezeRotationX), maxAngularVelocity);
            if (linear.sqrMagnitude > 0f) transform.position += linear * dt;
            float w = angular.magnitude;
            if (w > 0f) transform.rotation = Quaternion.AngleAxis(w * dt * Mathf.Rad2Deg, angular / w) * transform.rotation;
        }

        // Zeroes the frozen axes; first is the X flag (FreezePositionX or FreezeRotationX), Y and Z follow it.
        Vector3 Free(Vector3 v, RigidbodyConstraints first)
        {
            for (int i = 0; i < 3; i++) if (((int)constraints & ((int)first << i)) != 0) v[i] = 0f;
            return v;
        }
    }
}
