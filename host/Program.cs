// The host: plays Unity's part for the game's scripts. It starts the engine stand-in, loads the game
// data through the game's own Main, and prints what the player's save holds.
using System;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        Engine.Echo = true;
        global::Main main = global::Main.Sington();
        Engine.Step(1f / 60f);
        var user = main.GetUserData();
        if (user == null)
        {
            Console.WriteLine("No UserData in gde_data.");
            return 1;
        }
        Console.WriteLine("Money: " + user.money);
        Console.WriteLine("Level: " + user.nowlevel);
        Console.WriteLine("Car: " + user.nowcar);
        Console.WriteLine("Scene: " + user.nowScene);
        Console.WriteLine("Levels: " + main.GetKeysBySchema("LevelData").Count);
        Console.WriteLine("Cars: " + main.GetKeysBySchema("Car").Count);
        PlayerPrefs.Save();
        return 0;
    }
}
