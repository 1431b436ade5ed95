/*
 * Routes a string-named post from any component to every component registered under that name,
 * calling the observer's method of that name through reflection. AddObserver and RemoveObserver
 * edit one list per name in the shared DefaultCenter. PostNotification prunes destroyed observers,
 * walks a snapshot of the list and lets FindHandler pick each observer's method. For example,
 * PartyBus adds itself under FreashPartyBusSurface, and a post of that name calls its private
 * parameterless method of the same name.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Named notifications between components: a post calls, on each observer of that name, the method of
/// the same name (private or not), with the Notification or with no parameter.
/// </summary>
public class NotificationCenter
{
    public class Notification
    {
        public Component sender;
        public string name;

        public Notification(Component sender, string name)
        {
            this.sender = sender;
            this.name = name;
        }
    }

    private static NotificationCenter defaultCenter;

    /// <summary>
    /// Created on first read and then shared by every caller.
    /// </summary>
    public static NotificationCenter DefaultCenter
    {
        get
        {
            if (defaultCenter == null)
            {
                defaultCenter = new NotificationCenter();
            }
            return defaultCenter;
        }
    }

    private readonly Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

    public void AddObserver(Component observer, string name)
    {
        List<Component> list;
        if (!observers.TryGetValue(name, out list))
        {
            // A name gets its list with its first observer; RemoveObserver leaves an emptied list
            // in place.
            observers[name] = list = new List<Component>();
        }
        if (!list.Contains(observer))
        {
            list.Add(observer);
        }
    }

    public void RemoveObserver(Component observer, string name)
    {
        List<Component> list;
        if (observers.TryGetValue(name, out list))
        {
            list.Remove(observer);
        }
    }

    public void PostNotification(Component sender, string name)
    {
        List<Component> list;
        if (!observers.TryGetValue(name, out list))
        {
            return;
        }
        // Destroyed observers are dropped; the list is copied since a handler may add or remove observers.
        list.RemoveAll(o => o == null);
        Notification note = new Notification(sender, name);
        foreach (Component observer in list.ToArray())
        {
            if (observer == null)
            {
                continue;
            }
            // The method is looked up again for each observer on each post; an observer with no
            // matching method is skipped without error.
            MethodInfo method = FindHandler(observer.GetType(), name);
            if (method != null)
            {
                // An exception thrown by a handler reaches the poster wrapped in
                // TargetInvocationException, and the observers after it are not called.
                method.Invoke(observer, method.GetParameters().Length == 1 ? new object[] { note } : null);
            }
        }
    }

    private static MethodInfo FindHandler(System.Type type, string name)
    {
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        // Walking the base types with DeclaredOnly finds private handlers declared in a base
        // class; the match in the most derived type wins.
        for (System.Type t = type; t != null; t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(flags))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (m.Name == name && (ps.Length == 0 || (ps.Length == 1 && ps[0].ParameterType == typeof(Notification))))
                {
                    return m;
                }
            }
        }
        return null;
    }
}
