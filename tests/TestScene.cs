using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the example's scene on a new save folder holding the given files, and starts it.
/// </summary>
public static class TestScene
{
    static readonly string shippedText = Application.streamingAssetsPath;

    public static string NewFolder(string setting = null, string file = null, string record = null)
    {
        string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        if (setting != null) { File.WriteAllText(Path.Combine(folder, "setting.json"), setting); }
        if (file != null) { File.WriteAllText(Path.Combine(folder, "file.json"), file); }
        if (record != null) { File.WriteAllText(Path.Combine(folder, "record.json"), record); }
        return folder;
    }

    public static string Start(string setting = null, string file = null, string record = null, string textFolder = null)
    {
        string folder = NewFolder(setting, file, record);
        StartIn(folder, textFolder);
        return folder;
    }

    public static void StartIn(string folder, string textFolder = null)
    {
        EngineLoop.Reset();
        Application.streamingAssetsPath = textFolder ?? shippedText;
        Scene.Build(folder);
        EngineLoop.Step();
    }

    /// <summary>
    /// A text folder whose nine language files hold the given items and talk entries, with the
    /// language's name in place of {0}.
    /// </summary>
    public static string TextFolder(string items, string talk)
    {
        string folder = NewFolder();
        Directory.CreateDirectory(Path.Combine(folder, "Text"));
        foreach (string language in new[] { "CN", "EN", "JP", "RU", "KR", "FR", "DE", "ES", "PT" })
        {
            File.WriteAllText(Path.Combine(folder, "Text", language + ".json"), "{\"system\":{},\"items\":{" + string.Format(items, language) + "},\"talk\":{" + string.Format(talk, language) + "}}");
        }
        return folder;
    }
}
