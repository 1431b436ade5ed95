// Stand-in for Unity's CharacterController: a capsule collider whose Move and SimpleMove move the transform
// (no falling and no blocking in the plain physics).
using System;

namespace UnityEngine
{
    [Flags]
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public class CharacterController : Collider
    {
        [NonSerialized] Vector3 lastVelocity;
        [NonSerialized] bool grounded;
        public Vector3 center;
        public float radius = 0.5f;
        public float height = 2f;

        public Vector3 velocity => lastVelocity;
        public bool isGrounded => grounded;

        internal override bool Shape(out Vector3 c, out Vector3 s)
        {
            c = center;
            s = new Vector3(radius * 2f, Mathf.Max(height, radius * 2f), radius * 2f);
            return true;
        }

        // Moves by motion; with nothing to fall on in the plain world, a move that is level or downward ends grounded.
        public CollisionFlags Move(Vector3 motion)
        {
            if (!Movable()) return CollisionFlags.None;
            transform.position += motion;
            float dt = Time.deltaTime;
            lastVelocity = dt > 0f ? motion / dt : Vector3.zero;
            grounded = motion.y <= 0f;
            return grounded ? CollisionFlags.Below : CollisionFlags.None;
        }

        /// <summary>Moves at speed (per second) over this frame's deltaTime; y is ignored; ends grounded.</summary>
        public bool SimpleMove(Vector3 speed)
        {
            if (!Movable()) return false;
            speed.y = 0f;
            transform.position += speed * Time.deltaTime;
            lastVelocity = speed;
            grounded = true;
            return true;
        }

        bool Movable()
        {
            if (enabled && gameObject.activeInHierarchy) return true;
            Debug.LogError("CharacterController.Move called on inactive controller");
            return false;
        }
    }
}
