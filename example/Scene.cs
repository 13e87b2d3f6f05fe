/*
 * Builds the object tree the game scripts expect, before the first engine step. It first points
 * the save path at the given folder, then creates each manager object with a set number of hidden
 * text panels, fills the audio and resource managers, lays out the terrain hierarchy, and finally
 * builds the camera. Other scripts reach the terrain children by index, so the order of the Child
 * calls is part of the contract. Manager<T> adds T only after its panels exist, so a component
 * whose Awake reads its first child, as PanelReset does, finds one.
 */
using UnityEngine;

/// <summary>
/// Builds what the Unity scene would hold: one object per manager, with its components and the
/// children the scripts look up by index. Panels start hidden; prefabs are blank, inactive
/// placeholders with their component.
/// </summary>
public static class Scene
{
    public static void Build(string saveFolder)
    {
        // Set before anything is built, because JsonManager combines every file name it reads or
        // writes with this path.
        Application.persistentDataPath = saveFolder;
        Manager<DebugController>(0);
        Manager<JsonManager>(0);
        Manager<GameManager>(0);
        Manager<DataHub>(0);
        Manager<TextManager>(0);
        Manager<CurrentDataHub>(0);
        Manager<ObjectPoolManager>(0);
        Manager<ProjectControl>(0);
        Manager<AchievementManager>(0);
        // From here on each manager gets one hidden panel as child 0, which its show, hide,
        // CheckOpen or ResetAll methods toggle; PanelReset subclasses therefore record "hidden" as
        // their start state.
        Manager<TalkManager>(1);
        Manager<TsukanManager>(1);
        Manager<QuitWindow>(1);
        Manager<MeetingWindow>(1);
        Manager<GuideManager>(1);
        Manager<HoleClick>(1);
        Manager<AyaReport>(1);
        Manager<HintTips>(1);
        Manager<StarFlyControl>(1);
        Manager<RankControl>(1);
        Manager<RecRankControl>(1);
        Manager<MarisaFlash>(1);
        Manager<JunkoClick>(1);
        Manager<WaterDoll>(1);
        // Two panels, so ChangeMouse can show style 0 or 1; any other value hides both.
        Manager<Mouse>(2);
        // Three children: the phase panel (0), the hint holder (1) and the retreat button (2) that
        // ShowRetreat toggles.
        PhaseControl phase = Manager<PhaseControl>(3);
        // The GuideClick object sits under child 1, the hint holder; as with every Child call, the
        // given position is in world space.
        Child(phase.transform.GetChild(1).gameObject, "hint", Vector3.up).AddComponent<GuideClick>();

        // The AudioSource is added after the manager, and PlayBGM looks it up on each call. Five
        // clips named bgm0 to bgm4 are added, so PlayBGM accepts ids 0 to 4.
        AudioManager audio = Manager<AudioManager>(0);
        audio.gameObject.AddComponent<AudioSource>();
        for (int i = 0; i < 5; i++)
        {
            audio.bgmList.Add(new AudioClip { name = "bgm" + i });
        }

        // Each prefab is an inactive object that ObjectPoolManager uses as the key of its pool
        // list, which is how Program.Showing finds the same instances again.
        ResourcesHub hub = Manager<ResourcesHub>(0);
        hub.prefabs_dashArea = Prefab<DashArea>();
        hub.prefabs_clickArea = Prefab<ClickArea>();
        hub.prefabs_hapa = Prefab<Hapa>();
        hub.prefabs_Marisa = Prefab<Marisa>();
        hub.prefabs_Reimu = Prefab<Reimu>();
        hub.prefabs_BookBack = Prefab<BookShoot>();
        hub.prefabs_FX = Prefab<Transform>();
        hub.prefabs_foodMeta = Prefab<Transform>();
        hub.prefabs_letter = Prefab<Transform>();

        GameObject terrain = new GameObject("TerrainManager");
        // The map's children are the eight groups (indices 0 to 7) and then the intro (index 8),
        // which is why GetChild(8) gets NokAlice.
        GameObject map = Child(terrain, "map", new Vector3(0f, 0f));
        for (int i = 0; i < 8; i++)
        {
            // Each group holds four points, 5 units apart along x from (0, i). For example, group
            // 2 has points at x = 0, 5, 10 and 15 with y = 2.
            Points(Child(map, "group " + i, new Vector3(0f, i)), 4, new Vector3(5f, 0f));
        }
        // The intro's only child is its panel. It starts hidden, so NokAlice.Show has something to
        // reveal.
        Child(Child(map, "intro", Vector3.up), "intro panel", Vector3.up).SetActive(false);
        map.transform.GetChild(8).gameObject.AddComponent<NokAlice>();
        GameObject house = Child(terrain, "house", new Vector3(0f, -2f));
        Child(house, "door", new Vector3(0f, -3f));
        house.AddComponent<House>();
        // Six stack points run from (-10, -4) to (-5, -4), as many as the entries of
        // CurrentDataHub.bookStack.
        Points(Child(terrain, "stacks", new Vector3(-10f, -4f)), 6, new Vector3(1f, 0f));
        Child(terrain, "final stack", new Vector3(-12f, -4f));
        GameObject buildings = Child(terrain, "buildings", new Vector3(-21f, -6f));
        // Forty-three buildings, each at sibling index i, which BuildingControl uses as the
        // character id (0 to 42). The sign is added after the loop as index 43, so it shifts none
        // of the ids.
        for (int i = 0; i < 43; i++)
        {
            GameObject building = Child(buildings, "building " + i, new Vector3(i - 21f, -6f));
            // The "unlocked" look is child 0 and starts hidden; Unlock shows it and ReStart hides
            // it again.
            Child(building, "unlocked", new Vector3(i - 21f, -6f)).SetActive(false);
            building.AddComponent<BuildingControl>();
        }
        Child(buildings, "sign", new Vector3(0f, -8f));
        GameObject meeting = Child(terrain, "meeting", new Vector3(30f, 0f));
        Child(meeting, "Alice", new Vector3(30f, 0f));
        meeting.AddComponent<MeetingControl>();
        // Forty-three points from x = -21 to 21. GetCharaPos(charaID) reads child charaID, so ids
        // 0 to 42 line up with the buildings.
        Points(Child(terrain, "characters", new Vector3(-21f, 4f)), 43, new Vector3(1f, 0f));
        GameObject dolls = Child(terrain, "dolls", new Vector3(0f, 2f));
        for (int i = 0; i < 3; i++)
        {
            // Three dolls get modelIDs 500, 501 and 502.
            Child(dolls, "doll " + i, new Vector3(i, 2f)).AddComponent<CharaControl>().modelID = 500 + i;
        }
        Child(terrain, "rocket", new Vector3(15f, 0f));
        Child(terrain, "chara tsukan", new Vector3(0f, 8f));
        Child(terrain, "doll tsukan", new Vector3(0f, 9f));
        // TerrainManager is added last, once the whole tree under it exists.
        terrain.AddComponent<TerrainManager>();

        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        CameraFollow follow = camera.AddComponent<CameraFollow>();
        // The two homes are copied from the built objects: (0, -2, 0) for the house and (30, 0, 0)
        // for the meeting.
        follow.marisaHome = house.transform.position;
        follow.aliceHome = meeting.transform.position;
    }

    /// <summary>
    /// The manager's object, with count hidden panels that can show text.
    /// </summary>
    private static T Manager<T>(int count) where T : Component, new()
    {
        GameObject obj = new GameObject(typeof(T).Name);
        for (int i = 0; i < count; i++)
        {
            GameObject panel = Child(obj, "panel " + i, Vector3.up);
            panel.AddComponent<TextMesh>();
            panel.SetActive(false);
        }
        // T is added only after the panels, so its Awake can already see them as children.
        return obj.AddComponent<T>();
    }

    private static GameObject Prefab<T>() where T : Component, new()
    {
        GameObject prefab = new GameObject(typeof(T).Name);
        prefab.SetActive(false);
        prefab.AddComponent<T>();
        return prefab;
    }

    private static GameObject Child(GameObject parent, string name, Vector3 position)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        child.transform.position = position;
        return child;
    }

    private static void Points(GameObject parent, int count, Vector3 step)
    {
        // Points start at the parent's own position and advance by step, so the first point
        // coincides with the parent.
        Vector3 position = parent.transform.position;
        for (int i = 0; i < count; i++)
        {
            Child(parent, "point " + i, position);
            position = position + step;
        }
    }
}
