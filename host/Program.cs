// The host: plays Unity's part for the game's scripts. It starts the engine stand-in, builds the scene
// as Unity would load it, runs frames and reads typed commands, one a line.
using System;

public static class Program
{
    public static int Main(string[] args)
    {
        UnityEngine.Engine.Echo = true;
        GameHost.Start(args.Length > 0 ? args[0] : "Cover");
        global::Main main = global::Main.Sington();
        var user = main.GetUserData();
        Console.WriteLine("Money: " + user.money + ", level: " + user.nowlevel + ", dinosaur: " + user.nowcar + ", map: " + user.nowScene
            + " (" + main.GetKeysBySchema("LevelData").Count + " levels, " + main.GetKeysBySchema("Car").Count + " dinosaurs)");
        Console.WriteLine("Commands: click NAME | menu NAME COMMAND | set NAME Component.field VALUE | axis NAME VALUE | wait SECONDS | scene NAME | quit");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (!GameHost.Execute(line)) break;
        }
        GameHost.Quit();
        return 0;
    }
}
