using UnityEngine;

/// <summary>
/// Builds what the Unity scene would hold: one object per manager, with its components.
/// </summary>
public static class Scene
{
    public static void Build(string saveFolder)
    {
        Application.persistentDataPath = saveFolder;
        new GameObject("DebugController").AddComponent<DebugController>();
        new GameObject("JsonManager").AddComponent<JsonManager>();
        new GameObject("GameManager").AddComponent<GameManager>();
        new GameObject("DataHub").AddComponent<DataHub>();
        new GameObject("TextManager").AddComponent<TextManager>();
        new GameObject("CurrentDataHub").AddComponent<CurrentDataHub>();
    }
}
