// Helpers for building UI objects as a scene or prefab file holds them, and the inspector's button calls.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Ui
{
    /// <summary>A child object; components added after parenting, so none wakes inside a prefab or an inactive scene root.</summary>
    public static GameObject Add(Transform parent, string name)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent, false);
        return go;
    }

    public static T Add<T>(Transform parent, string name) where T : Component => Add(parent, name).AddComponent<T>();

    public static Text Text(Transform parent, string name, string text = "")
    {
        Text t = Add<Text>(parent, name);
        t.text = text;
        return t;
    }

    /// <summary>A button whose click calls method on target (with an optional inspector argument).</summary>
    public static Button Button(Transform parent, string name, Component target, string method, string arg = null)
    {
        GameObject go = Add(parent, name);
        go.AddComponent<Image>();
        Button b = go.AddComponent<Button>();
        Call(go, target, method, arg);
        return b;
    }

    /// <summary>A button carrying its own script T, whose click calls that script's method.</summary>
    public static T Button<T>(Transform parent, string name, string method, string arg = null) where T : Component
    {
        GameObject go = Add(parent, name);
        go.AddComponent<Image>();
        go.AddComponent<Button>();
        T script = go.AddComponent<T>();
        Call(go, script, method, arg);
        return script;
    }

    public static void Call(GameObject go, Component target, string method, string arg = null)
    {
        PersistentCall call = go.AddComponent<PersistentCall>();
        call.target = target;
        call.method = method;
        call.arg = arg;
    }

    /// <summary>Registers the object's show/hide tween under id (UITweenItem).</summary>
    public static GameObject Tween(GameObject go, string id, bool startHidden)
    {
        var item = go.AddComponent<milaTor.Widget.UITweenItem>();
        item.tweenId = id;
        item.startHidden = startHidden;
        return go;
    }
}

/// <summary>
/// Unity's persistent listener: the Button or Toggle on this object calls a public method by name on
/// target, with the inspector's argument. Its fields are serialized, so it survives Instantiate.
/// </summary>
public class PersistentCall : MonoBehaviour
{
    public Component target;
    public string method;
    public string arg;

    void Awake()
    {
        Button button = GetComponent<Button>();
        if (button != null) button.onClick.AddListener(Call);
        Toggle toggle = GetComponent<Toggle>();
        if (toggle != null) toggle.onValueChanged.AddListener(on => Call());
    }

    public void Call()
    {
        // Of overloads, the one taking the inspector's argument (or none).
        MethodInfo[] ms = Array.FindAll(target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public), x => x.Name == method);
        MethodInfo m = Array.Find(ms, x => x.GetParameters().Length == (string.IsNullOrEmpty(arg) ? 0 : 1)) ?? ms[0];
        ParameterInfo[] ps = m.GetParameters();
        m.Invoke(target, ps.Length == 0 ? null : new[] { Convert.ChangeType(arg, ps[0].ParameterType, CultureInfo.InvariantCulture) });
    }
}
