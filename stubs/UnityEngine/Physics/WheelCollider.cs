// Stand-in for Unity's WheelCollider and WheelHit: a sphere that finds its ground with a ray down
// (radius + suspensionDistance); torques and steering are kept as set, the body is not driven by them.
namespace UnityEngine
{
    public struct WheelHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
    }

    public class WheelCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float suspensionDistance = 0.3f;
        public float motorTorque;
        public float brakeTorque;
        public float steerAngle;

        internal override bool Round => true;
        internal override bool Shape(out Vector3 c, out Vector3 s) { c = center; s = Vector3.one * radius * 2f; return true; }

        public bool isGrounded => GetGroundHit(out _);

        /// <summary>Turns a minute from the body's speed along the wheel's forward.</summary>
        public float rpm
        {
            get
            {
                Rigidbody body = attachedRigidbody;
                float r = bounds.extents.x;
                return body == null || r <= 0f ? 0f : Vector3.Dot(body.velocity, transform.forward) / (2f * Mathf.PI * r) * 60f;
            }
        }

        /// <summary>The solid collider (not of its own body) that holds the wheel's centre, as if the engine had
        /// lifted the wheel onto it (the stand-in has no collision response); else the nearest one under the
        /// wheel within radius + suspensionDistance.</summary>
        public bool GetGroundHit(out WheelHit hit)
        {
            hit = default;
            if (!PhysicsWorld.Live(this)) return false;
            Bounds b = bounds;
            Rigidbody body = attachedRigidbody;
            System.Func<Collider, bool> own = c => body != null ? c.attachedRigidbody == body : c.gameObject == gameObject;
            Collider inside = System.Array.Find(Physics.OverlapSphere(b.center, 0f, Physics.DefaultRaycastLayers, QueryTriggerInteraction.Ignore), c => !own(c));
            if (inside != null)
            {
                hit = new WheelHit { collider = inside, point = b.center, normal = transform.up };
                return true;
            }
            var hits = PhysicsWorld.Cast(new Ray(b.center, -transform.up), b.extents.x + suspensionDistance, Physics.DefaultRaycastLayers,
                QueryTriggerInteraction.Ignore, own);
            if (hits.Count == 0) return false;
            hit = new WheelHit { collider = hits[0].collider, point = hits[0].point, normal = hits[0].normal };
            return true;
        }

        public void GetWorldPose(out Vector3 pos, out Quaternion quat)
        {
            pos = transform.TransformPoint(center);
            quat = transform.rotation * Quaternion.Euler(0f, steerAngle, 0f);
        }
    }
}
