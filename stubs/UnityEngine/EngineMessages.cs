// The stand-in's message calls, Invoke timers and coroutine scheduler (parts of Engine).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static partial class Engine
    {
        internal static class Messages
        {
            const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();

            // The methods of that name on the most-derived class that declares one, any visibility.
            static MethodInfo[] Find(Type type, string name)
            {
                if (cache.TryGetValue((type, name), out MethodInfo[] found)) return found;
                found = Array.Empty<MethodInfo>();
                for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
                {
                    MethodInfo[] here = t.GetMethods(Declared).Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition).ToArray();
                    if (here.Length > 0) { found = here; break; }
                }
                return cache[(type, name)] = found;
            }

            static MethodInfo Pick(MethodInfo[] methods, object value)
            {
                MethodInfo withArg = methods.FirstOrDefault(m => m.GetParameters().Length == 1 &&
                    (value == null ? !m.GetParameters()[0].ParameterType.IsValueType : m.GetParameters()[0].ParameterType.IsInstanceOfType(value)));
                return value != null ? withArg ?? methods.FirstOrDefault(m => m.GetParameters().Length == 0)
                                     : methods.FirstOrDefault(m => m.GetParameters().Length == 0) ?? withArg;
            }

            internal static bool Has(object target, string name) => Find(target.GetType(), name).Length > 0;

            /// <summary>Calls the method by name; returns its result. Exceptions are logged, as Unity does.</summary>
            internal static object Call(object target, string name, object value, bool quiet)
            {
                MethodInfo m = Pick(Find(target.GetType(), name), value);
                if (m == null)
                {
                    if (!quiet) Debug.LogError("Method " + name + " not found on " + target);
                    return null;
                }
                return Invoke(target, m, value);
            }

            internal static object Invoke(object target, MethodInfo m, object value)
            {
                try { return m.Invoke(target, m.GetParameters().Length == 1 ? new[] { value } : null); }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
            }

            internal static void Send(IEnumerable<GameObject> targets, string name, object value, SendMessageOptions options)
            {
                bool received = false;
                foreach (GameObject go in targets.ToArray())
                {
                    if (!go.activeInHierarchy) continue;
                    foreach (Component c in go.components.ToArray())
                    {
                        if (c.destroyed || !(c is MonoBehaviour)) continue;
                        MethodInfo m = Pick(Find(c.GetType(), name), value);
                        if (m == null) continue;
                        received = true;
                        Invoke(c, m, value);
                    }
                }
                if (!received && options == SendMessageOptions.RequireReceiver)
                    Debug.LogError("SendMessage " + name + " has no receiver!");
            }
        }

        internal static class Invokes
        {
            class Entry { public MonoBehaviour owner; public string name; public float due; public float repeat; }
            static readonly List<Entry> entries = new List<Entry>();

            internal static void Add(MonoBehaviour owner, string name, float delay, float repeat)
                => entries.Add(new Entry { owner = owner, name = name, due = Time.time + Math.Max(0f, delay), repeat = repeat });
            internal static void Cancel(MonoBehaviour owner, string name) => entries.RemoveAll(e => e.owner == owner && (name == null || e.name == name));
            internal static bool Pending(MonoBehaviour owner, string name) => entries.Any(e => e.owner == owner && (name == null || e.name == name));
            internal static void Clear() => entries.Clear();

            internal static void Run()
            {
                foreach (Entry e in entries.ToArray())
                {
                    if (e.owner.destroyed) { entries.Remove(e); continue; }
                    if (e.due > Time.time || !entries.Contains(e)) continue;
                    if (e.repeat < 0f) entries.Remove(e);
                    else e.due += Math.Max(e.repeat, 1e-4f);
                    // With a null value, Pick also accepts a method with one reference-type
                    // parameter and calls it with null; Unity's Invoke only calls methods without
                    // parameters.
                    Messages.Call(e.owner, e.name, null, false);
                }
            }
        }

        /// <summary>Implemented by the stubs' own yield instructions that wait on a condition.</summary>
        internal interface IWait { bool keepWaiting { get; } }

        internal static class Coroutines
        {
            internal enum Phase { Frame, Fixed, EndOfFrame }

            class Routine
            {
                public MonoBehaviour owner; public string method; public Coroutine handle;
                public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
                public Phase phase; public int frame; public float until = float.MinValue; public Func<bool> waiting;
            }
            static readonly List<Routine> routines = new List<Routine>();

            internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string method)
            {
                if (routine == null) return null;
                if (!owner.gameObject.activeInHierarchy)
                {
                    Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                    return null;
                }
                var r = new Routine { owner = owner, method = method, handle = new Coroutine { routine = routine } };
                r.stack.Push(routine);
                routines.Add(r);
                Advance(r);
                return r.handle;
            }

            static void Finish(Routine r)
            {
                routines.Remove(r);
                r.handle.done = true;
            }

            static void Advance(Routine r)
            {
                while (true)
                {
                    IEnumerator top = r.stack.Peek();
                    bool more;
                    try { more = top.MoveNext(); }
                    catch (Exception e) { Debug.LogException(e); Finish(r); return; }
                    if (!routines.Contains(r)) return;
                    if (!more)
                    {
                        r.stack.Pop();
                        if (r.stack.Count == 0) { Finish(r); return; }
                        continue;
                    }
                    object y = top.Current;
                    r.phase = Phase.Frame; r.frame = Time.frameCount; r.until = float.MinValue; r.waiting = null;
                    switch (y)
                    {
                        case WaitForSeconds w: r.until = Time.time + w.seconds; break;
                        case WaitForFixedUpdate _: r.phase = Phase.Fixed; break;
                        case WaitForEndOfFrame _: r.phase = Phase.EndOfFrame; break;
                        case Coroutine c: r.waiting = () => !c.done; break;
                        case AsyncOperation a: r.waiting = () => !a.isDone; break;
                        case IWait w: r.waiting = () => w.keepWaiting; break;
                        case CustomYieldInstruction cy: r.waiting = () => cy.keepWaiting; break;
                        case IEnumerator nested: r.stack.Push(nested); continue;
                    }
                    return;
                }
            }

            internal static void Resume(Phase phase)
            {
                foreach (Routine r in routines.ToArray())
                {
                    if (!routines.Contains(r)) continue;
                    if (r.owner.destroyed) { Finish(r); continue; }
                    if (r.phase != phase) continue;
                    if (phase == Phase.Frame && r.frame >= Time.frameCount) continue;
                    if (r.until > Time.time) continue;
                    if (r.waiting != null && r.waiting()) continue;
                    Advance(r);
                }
            }

            internal static void Stop(MonoBehaviour owner, IEnumerator routine, string method)
            {
                foreach (Routine r in routines.Where(r => r.owner == owner && (routine != null ? r.handle.routine == routine : r.method == method)).ToArray()) Finish(r);
            }
            internal static void StopAll(MonoBehaviour owner)
            {
                foreach (Routine r in routines.Where(r => r.owner == owner).ToArray()) Finish(r);
            }
            internal static void Clear() => routines.Clear();
        }
    }
}
