using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game on the save folder given as the argument, then takes the player's input from
/// standard input, one event a line, and prints one line of what the screen shows after each:
/// battle, retreat, click X Y (left button held at that screen point for one step), close (every
/// open window), wait S (S seconds of game time).
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Directory.CreateDirectory(args[0]);
        Scene.Build(args[0]);
        EngineLoop.Step();
        Console.WriteLine(Loaded() + " " + Status());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            switch (words[0])
            {
                case "battle":
                    ManagerBase<TerrainManager>.Instance.GoToBattle();
                    break;
                case "retreat":
                    ManagerBase<TerrainManager>.Instance.Retreat();
                    break;
                case "click":
                    Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]));
                    Input.mouseButtons[0] = true;
                    EngineLoop.Step();
                    Input.mouseButtons[0] = false;
                    break;
                case "close":
                    foreach (Component window in new Component[] { ManagerBase<TalkManager>.Instance, ManagerBase<TsukanManager>.Instance, ManagerBase<GuideManager>.Instance, ManagerBase<QuitWindow>.Instance, ManagerBase<MeetingWindow>.Instance })
                    {
                        window.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    break;
                case "wait":
                    Wait(Number(words[1]));
                    break;
                default:
                    Console.WriteLine("unknown input: " + line);
                    continue;
            }
            Console.WriteLine(Status());
        }
    }

    /// <summary>
    /// What the start loaded from the save folder: language, autosave interval, the save's battle
    /// flag and the meetings held.
    /// </summary>
    public static string Loaded()
    {
        CurrentDataHub data = ManagerBase<CurrentDataHub>.Instance;
        return "language=" + ManagerBase<GameManager>.Instance.settingDic[0] + " autosave=" + data.autoSaveSet + " saveBattle=" + data.saveIsBattle + " meetings=" + (data.meetingList.Count > 0 ? string.Join(",", data.meetingList) : "-");
    }

    /// <summary>
    /// Battle, raid, phase, books, music, the dash and click areas and the talk texts showing.
    /// </summary>
    public static string Status()
    {
        CurrentDataHub data = ManagerBase<CurrentDataHub>.Instance;
        AudioClip music = ManagerBase<AudioManager>.Instance.GetComponent<AudioSource>().clip;
        ResourcesHub hub = ManagerBase<ResourcesHub>.Instance;
        List<string> talks = new List<string>();
        for (int i = 0; i < data.transform.childCount; i++)
        {
            talks.Add("\"" + data.transform.GetChild(i).GetComponent<TextMesh>().text + "\"");
        }
        Transform aya = ManagerBase<AyaReport>.Instance.transform.GetChild(0);
        if (aya.gameObject.activeSelf)
        {
            talks.Add("\"" + aya.GetComponent<TextMesh>().text + "\"");
        }
        return "battle=" + data.isBattle + " raid=" + data.isMarisa + " phase=" + data.nowPhase + " books=" + data.totalBook + " music=" + (music ? music.name : "-") + " dash=" + Showing(hub.prefabs_dashArea) + " click=" + Showing(hub.prefabs_clickArea) + " talk=" + (talks.Count > 0 ? string.Join(",", talks) : "-");
    }

    /// <summary>
    /// How many of the pool's instances of the prefab are active.
    /// </summary>
    public static int Showing(GameObject prefab)
    {
        List<GameObject> pooled;
        return ManagerBase<ObjectPoolManager>.Instance.poolDic.TryGetValue(prefab, out pooled) ? pooled.FindAll(obj => obj.activeSelf).Count : 0;
    }

    /// <summary>
    /// Runs that many seconds of game time.
    /// </summary>
    public static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / EngineLoop.stepTime); i++)
        {
            EngineLoop.Step();
        }
    }

    private static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }
}
