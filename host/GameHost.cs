// The host's commands and scene loading, shared by the program and the tests.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public static partial class GameHost
{
    /// <summary>Starts the game: the data singleton, then the first scene, built by its builder.</summary>
    public static void Start(string scene)
    {
        Engine.SceneBuilder = Build;
        if (!SceneManager.buildScenes.Contains("Editor")) SceneManager.buildScenes.Add("Editor");
        Main.Sington();
        SceneManager.LoadScene(scene);
        Engine.Step(1f / 60f);
        Engine.Run(0.1f);
    }

    /// <summary>Runs one typed command; false on quit.</summary>
    public static bool Execute(string line)
    {
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        try
        {
            switch (words[0])
            {
                case "quit": return false;
                case "click": Click(words[1]); break;
                case "menu": Menu(words[1], words[2]); break;
                case "set": string[] fieldValue = words[2].Split(' ', 2); Set(words[1], fieldValue[0], fieldValue[1]); break;
                case "axis": Engine.SetAxis(words[1], Number(words[2])); Engine.Step(1f / 60f); break;
                case "wait": Engine.Run(Number(words[1])); break;
                case "scene": SceneManager.LoadScene(words[1]); Engine.Step(1f / 60f); Engine.Run(0.1f); break;
                default: Console.WriteLine("Unknown command: " + words[0]); break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException || e is InvalidCastException)
        {
            Console.WriteLine("Bad command: " + line + " (" + e.Message + ")");
        }
        return true;
    }

    public static void Quit() => PlayerPrefs.Save();

    /// <summary>A tap on the active object of that name: its pointer handlers (Button, Toggle...), then a frame with the mouse button down, as a touch gives.
    /// An object a tween has hidden at zero scale (on itself or a parent) is not shown, so it can't be tapped.</summary>
    public static void Click(string name)
    {
        GameObject go = GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);
        if (go.transform.lossyScale == Vector3.zero) throw new ArgumentException(name + " is hidden (zero scale)");
        var data = new PointerEventData(EventSystem.current);
        ExecuteEvents.ExecuteHierarchy(go, data, ExecuteEvents.pointerDownHandler);
        ExecuteEvents.ExecuteHierarchy(go, data, ExecuteEvents.pointerUpHandler);
        ExecuteEvents.ExecuteHierarchy(go, data, ExecuteEvents.pointerClickHandler);
        Engine.Click();
        Engine.Step(1f / 60f);
    }

    /// <summary>Runs a [ContextMenu] command, or a public method without parameters (an inspector button), of a component on that object (editor tools).</summary>
    public static void Menu(string name, string command)
    {
        GameObject go = GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);
        foreach (Component c in go.GetComponents<Component>())
            foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (m.GetCustomAttributes<ContextMenu>().Any(a => a.menuItem == command) || (m.Name == command && m.GetParameters().Length == 0 && (m.IsPublic || m.IsDefined(typeof(ContextMenu)))))
                {
                    m.Invoke(c, null);
                    Engine.Step(1f / 60f);
                    return;
                }
        throw new ArgumentException("no command " + command + " on " + name);
    }

    /// <summary>Sets a field of a component on that object as the inspector would (numbers, bools, strings, vectors as x,y,z); nothing else runs.</summary>
    public static void Set(string name, string field, string value)
    {
        GameObject go = GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);
        string[] path = field.Split('.');
        Component c = go.GetComponents<Component>().FirstOrDefault(k => k.GetType().Name == path[0]) ?? throw new ArgumentException("no component " + path[0] + " on " + name);
        FieldInfo f = c.GetType().GetField(path[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) ?? throw new ArgumentException("no field " + field + " on " + name);
        float[] v = f.FieldType == typeof(Vector3) ? value.Split(',').Select(Number).ToArray() : null;
        f.SetValue(c, v != null ? new Vector3(v[0], v[1], v[2]) : Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>Builds the objects of the scene being loaded, as Unity would load them from the scene file.</summary>
    static void Build(string scene)
    {
        switch (scene)
        {
            case "Cover": BuildCover(); break;
            case "Garage": BuildGarage(); break;
            case "ingame": BuildIngame(); break;
            case "Editor": BuildEditor(); break;
        }
    }

    static partial void BuildCover();
    static partial void BuildGarage();
    static partial void BuildIngame();
    static partial void BuildEditor();
}
