// Stand-in for Unity's Collision and ContactPoint: what OnCollisionEnter/Stay/Exit receive about the other side.
namespace UnityEngine
{
    public struct ContactPoint
    {
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public Collider thisCollider { get; internal set; }
        public Collider otherCollider { get; internal set; }
    }

    public class Collision
    {
        // One contact at the middle of the two bounds' overlap, its normal pointing from the other side to this one.
        internal Collision(Collider self, Collider other, bool touching)
        {
            collider = other;
            rigidbody = other.attachedRigidbody;
            relativeVelocity = PhysicsWorld.Velocity(other) - PhysicsWorld.Velocity(self);
            contacts = new ContactPoint[0];
            if (!touching) return;
            Bounds a = self.bounds, b = other.bounds;
            Vector3 lo = Vector3.Max(a.min, b.min), hi = Vector3.Min(a.max, b.max), gap = a.center - b.center, normal = Vector3.zero;
            int axis = 0;
            for (int i = 1; i < 3; i++) if (hi[i] - lo[i] < hi[axis] - lo[axis]) axis = i;
            normal[axis] = gap[axis] >= 0f ? 1f : -1f;
            contacts = new[] { new ContactPoint { point = (lo + hi) * 0.5f, normal = normal, thisCollider = self, otherCollider = other } };
        }

        public Collider collider { get; }
        public Rigidbody rigidbody { get; }
        public Vector3 relativeVelocity { get; }
        public ContactPoint[] contacts { get; }
        public GameObject gameObject => rigidbody != null ? rigidbody.gameObject : collider.gameObject;
        public Transform transform => rigidbody != null ? rigidbody.transform : collider.transform;
        public int contactCount => contacts.Length;
        public ContactPoint GetContact(int index) => contacts[index];
    }
}
