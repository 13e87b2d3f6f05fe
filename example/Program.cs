using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game on the save folder given as the argument, then takes the player's input from
/// standard input, one event a line, and prints one line of what the screen shows after each.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Directory.CreateDirectory(args[0]);
        Scene.Build(args[0]);
        EngineLoop.Step();
        PrintStatus();
    }

    private static void PrintStatus()
    {
        CurrentDataHub data = ManagerBase<CurrentDataHub>.Instance;
        Console.WriteLine("battle=" + data.isBattle + " phase=" + data.nowPhase + " saved-battle=" + data.saveIsBattle + " meetings=" + string.Join(",", data.meetingList) + " autosave=" + data.autoSaveSet);
    }
}
