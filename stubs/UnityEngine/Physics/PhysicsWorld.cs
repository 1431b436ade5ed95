// The stand-in's plain physics step (Unity has no such class): each fixed step moves the rigidbodies by their
// velocity, then sends trigger and collision messages for the collider pairs whose bounds start, keep or stop
// overlapping. Colliders and bodies are kept in creation order, so every step is deterministic.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    internal static class PhysicsWorld
    {
        class Pair { public Collider a, b; public bool trigger; }

        static int nextOrder;
        static readonly List<Collider> colliders = new List<Collider>();
        static readonly List<Rigidbody> bodies = new List<Rigidbody>();
        static readonly HashSet<long> ignored = new HashSet<long>();
        static List<Pair> pairs = new List<Pair>();

        static PhysicsWorld() => Engine.PhysicsStep += Step;

        internal static int Add(Collider c) { colliders.Add(c); return ++nextOrder; }
        internal static void Add(Rigidbody r) => bodies.Add(r);

        static long Key(Collider a, Collider b) => a.order < b.order ? ((long)a.order << 32) | (uint)b.order : ((long)b.order << 32) | (uint)a.order;
        internal static void Ignore(Collider a, Collider b, bool ignore)
        {
            if (ignore) ignored.Add(Key(a, b)); else ignored.Remove(Key(a, b));
        }

        internal static bool Live(Collider c) => !c.destroyed && c.owner != null && c.enabled && c.owner.activeInHierarchy && c.Shape(out _, out _);

        // What carries a collider: a Rigidbody or a CharacterController on itself or a parent.
        static Component Body(Collider c) => (Component)c.attachedRigidbody ?? c.GetComponentInParent<CharacterController>();

        internal static Vector3 Velocity(Collider c)
        {
            Component body = Body(c);
            return body is Rigidbody r ? r.velocity : body is CharacterController cc ? cc.velocity : Vector3.zero;
        }

        internal static bool TouchesSphere(Collider c, Bounds b, Vector3 center, float radius)
        {
            if (!c.Round) return b.SqrDistance(center) <= radius * radius;
            float r = b.extents.x + radius;
            return (b.center - center).sqrMagnitude <= r * r;
        }

        /// <summary>
        /// Contact is judged from the axis-aligned bounds, narrowed by a distance test when either
        /// side is round; Unity's physics tests the colliders' real shapes, so rotated colliders
        /// can touch here where they would not in Unity.
        /// </summary>
        static bool Touch(Collider a, Bounds ba, Collider b, Bounds bb)
        {
            if (!ba.Intersects(bb)) return false;
            if (a.Round) return TouchesSphere(b, bb, ba.center, ba.extents.x);
            if (b.Round) return TouchesSphere(a, ba, bb.center, bb.extents.x);
            return true;
        }

        static void Step()
        {
            float dt = Time.fixedDeltaTime;
            bodies.RemoveAll(r => r.destroyed);
            foreach (Rigidbody r in bodies.ToArray())
                if (!r.destroyed && r.owner != null && r.owner.activeInHierarchy) r.Integrate(dt);

            colliders.RemoveAll(c => c.destroyed);
            Collider[] live = colliders.Where(Live).ToArray();
            Bounds[] box = live.Select(c => c.bounds).ToArray();
            Component[] body = live.Select(Body).ToArray();
            var before = pairs.ToDictionary(p => Key(p.a, p.b));
            var now = new List<Pair>();
            var kept = new HashSet<Pair>();
            for (int i = 0; i < live.Length; i++)
                for (int j = i + 1; j < live.Length; j++)
                {
                    Collider a = live[i], b = live[j];
                    if (body[i] is null && body[j] is null || body[i] is object && ReferenceEquals(body[i], body[j])) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    if (!trigger && (a is WheelCollider || b is WheelCollider)) continue; // wheels only roll on solid ground
                    long key = Key(a, b);
                    if (ignored.Contains(key) || !Touch(a, box[i], b, box[j])) continue;
                    if (before.TryGetValue(key, out Pair old) && old.trigger == trigger) { kept.Add(old); now.Add(old); }
                    else now.Add(new Pair { a = a, b = b, trigger = trigger });
                }
            List<Pair> ended = pairs.Where(p => !kept.Contains(p)).ToList();
            pairs = now;
            foreach (Pair p in ended) Report(p, "Exit", false);
            foreach (Pair p in now) Report(p, kept.Contains(p) ? "Stay" : "Enter", true);
        }

        static void Report(Pair p, string phase, bool touching)
        {
            string message = (p.trigger ? "OnTrigger" : "OnCollision") + phase;
            Tell(p.a, p.b, message, p.trigger, touching);
            Tell(p.b, p.a, message, p.trigger, touching);
        }

        // To the collider's object and its Rigidbody's object; a destroyed or disabled side hears nothing.
        static void Tell(Collider self, Collider other, string message, bool trigger, bool touching)
        {
            if (self.destroyed || self.owner == null || !self.enabled) return;
            GameObject go = self.gameObject;
            Rigidbody r = self.attachedRigidbody;
            GameObject[] targets = r != null && r.gameObject != go ? new[] { go, r.gameObject } : new[] { go };
            object arg = trigger ? other : new Collision(self, other, touching && !other.destroyed);
            Engine.Messages.Send(targets, message, arg, SendMessageOptions.DontRequireReceiver);
        }

        // The colliders a query sees: live, in the mask, triggers unless ignored; wheels are not solid to queries.
        internal static IEnumerable<Collider> Queryable(int layerMask, QueryTriggerInteraction q)
            => colliders.ToArray().Where(c => Live(c) && !(c is WheelCollider) && (layerMask & (1 << c.gameObject.layer)) != 0
                                              && !(c.isTrigger && q == QueryTriggerInteraction.Ignore));

        internal static List<RaycastHit> Cast(Ray ray, float maxDistance, int layerMask, QueryTriggerInteraction q, Func<Collider, bool> skip)
        {
            var hits = new List<RaycastHit>();
            if (ray.direction == Vector3.zero) return hits;
            foreach (Collider c in Queryable(layerMask, q))
                if ((skip == null || !skip(c)) && c.Hit(ray, out float d, out Vector3 n) && d <= maxDistance)
                    hits.Add(new RaycastHit { hitCollider = c, point = ray.GetPoint(d), normal = n, distance = d });
            return hits.OrderBy(h => h.distance).ToList();
        }
    }
}
