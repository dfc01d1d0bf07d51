// The host: a stand-in for Unity's player, which starts the game and reads typed taps.
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game from its first scene, with the prefs that earlier runs saved; each typed line
/// taps a button, then the screen is printed. The end of input, or the game's Quit, ends the run.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Host.Start(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "unity3d", "pairs", "prefs"));
        Engine.Run(Host.settle);
        Console.Write(Host.Screen());
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0) continue;
            Console.WriteLine("> " + line);
            if (!Host.Do(line)) Console.WriteLine("Nothing to tap: " + line);
            if (!Engine.quit) Console.Write(Host.Screen());
        }
        PlayerPrefs.Save();
    }
}
