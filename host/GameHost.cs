// The host's commands and scene loading, shared by the program and the tests.
using System;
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
                case "axis": Engine.SetAxis(words[1], float.Parse(words[2], System.Globalization.CultureInfo.InvariantCulture)); Engine.Step(1f / 60f); break;
                case "wait": Engine.Run(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture)); break;
                case "scene": SceneManager.LoadScene(words[1]); Engine.Step(1f / 60f); Engine.Run(0.1f); break;
                default: Console.WriteLine("Unknown command: " + words[0]); break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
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

    /// <summary>Runs a [ContextMenu] command of a component on that object (editor tools).</summary>
    public static void Menu(string name, string command)
    {
        GameObject go = GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);
        foreach (Component c in go.GetComponents<Component>())
            foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (m.GetCustomAttributes<ContextMenu>().Any(a => a.menuItem == command) || (m.Name == command && m.GetParameters().Length == 0 && m.IsDefined(typeof(ContextMenu))))
                {
                    m.Invoke(c, null);
                    Engine.Step(1f / 60f);
                    return;
                }
        throw new ArgumentException("no command " + command + " on " + name);
    }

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
