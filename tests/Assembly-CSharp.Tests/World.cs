using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in holds one world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class World
{
    /// <summary>A fresh world from the intro, as a new run of the game starts: the shared state
    /// of the scripts as it is at launch, and no saved prefs.</summary>
    public static void Start()
    {
        data_character.roundLoad = "menuMain";
        data_character.acceptBoard = new bool[8];
        data_character.singleArcade_SWITCH = data_character.isMusicScene = false;
        data_character.id_board_actually = data_character.id_round_actually = 0;
        Host.Start();
        Engine.Run(Host.settle);
    }

    /// <summary>Taps each button in turn, as the host does for typed lines.</summary>
    public static void Go(params string[] lines)
    {
        foreach (string line in lines) Assert.True(Host.Do(line), "tap " + line);
    }

    public static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    public static string Scene()
    {
        return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
    }

    /// <summary>Saves every round of a board as won with three stars, and its pictures.</summary>
    public static void Fill(int board)
    {
        for (int i = 0; i < 30; i++) data_character.PlayerPrefs_ChangeIcons(board, i);
        for (int r = 0; r < 9; r++)
        {
            data_character.PlayerPrefs_ChangeRound(board, r);
            data_character.PlayerPrefs_ChangeStar(board, r, 3);
        }
    }

    /// <summary>Runs frames until the condition holds, for work that waits on real I/O.</summary>
    public static void RunUntil(Func<bool> condition)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!condition() && clock.Elapsed < TimeSpan.FromSeconds(10)) Engine.Frame();
        Assert.True(condition());
    }

    /// <summary>What the game prints while the action runs.</summary>
    public static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try { action(); }
        finally { Console.SetOut(console); }
        return printed.ToString();
    }
}
