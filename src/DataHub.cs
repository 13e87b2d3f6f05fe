/*
 * Holds the game's fixed lookup tables and the save data loaded from JSON, as one manager that
 * other code reaches through ManagerBase<DataHub>.Instance. GetFixedData builds the monster stats
 * and the building-project groups from in-code arrays. GetFileData copies the settings, save file
 * and record sources held by JsonManager into integer-keyed dictionaries, filling every expected
 * slot with 0 first so later reads find the key. The Save methods hand writing back to
 * JsonManager. The switch-based lookups map doll, chara and project IDs to costs, level caps, HP
 * and prerequisites, and several of them return the same group-head project IDs that
 * buildingProjectDic lists first.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class DataHub : ManagerBase<DataHub>
{
    /// <summary>
    /// Keyed by modelID, which LoadConstData sets to 500 plus the array index, so the keys run 500
    /// to 536. It stays null until GetFixedData has run.
    /// </summary>
    public Dictionary<int, MonsterData> monsterDataDic;
    /// <summary>
    /// Save slots built by ResetFile with keys 0 to 29, 100 to 309, 320 to 349, 500 to 599 and 1000
    /// to 1199, which is 570 keys in all. Reading any other key, such as 315, throws
    /// KeyNotFoundException.
    /// </summary>
    public Dictionary<int, int> fileDataDic;
    /// <summary>
    /// Record slots with keys 0 to 199, rebuilt by every LoadRecord call.
    /// </summary>
    public Dictionary<int, int> recordDataDic;
    /// <summary>
    /// Maps group keys 100 to 142 to lists of project IDs. For keys 100 to 129, the first entry of
    /// each list is the value GetDollCount returns for that key.
    /// </summary>
    public Dictionary<int, List<int>> buildingProjectDic;

    /// <summary>
    /// Holds 31 entries, so valid indexes are 0 to 30. Index 0 is 0, and from index 1 to 29 each
    /// entry doubles the one before it: index 1 is 2, index 10 is 1024 and index 29 is 536870912.
    /// Index 30 holds 900000000.
    /// </summary>
    public int[] costLevel = { 0, 2, 4, 8, 16, 32, 64, 128, 256, 512, 1024, 2048, 4096, 8192, 16384, 32768, 65536, 131072, 262144, 524288, 1048576, 2097152, 4194304, 8388608, 16777216, 33554432, 67108864, 134217728, 268435456, 536870912, 900000000 };
    /// <summary>
    /// Indexed by CurrentDataHub.nowPhase in GetMaxStageCount, so the phase must stay between 0 and
    /// 18. The last three entries are equal, so phases 16 to 18 share one cap.
    /// </summary>
    public int[] maxStackSys = { 7000, 25000, 58660, 153330, 285000, 586660, 996660, 1750000, 3320000, 6640000, 13280000, 26480000, 44100000, 69420000, 99900000, 139900000, 199900000, 199900000, 199900000 };
    /// <summary>
    /// Holds 37 entries, the same count as each monster stat array in LoadConstData.
    /// </summary>
    public float[] atkDis = { 1.5f, 0f, 4.5f, 6.5f, 3f, 6f, 8f, 5.5f, 7f, 6.5f, 7.5f, 4f, 5.5f, 6.8f, 4f, 6.5f, 5f, 2.5f, 5.5f, 5.5f, 5.5f, 7f, 8.5f, 6f, 7f, 6.5f, 2.5f, 9f, 4f, 3f, 3.6f, 8.5f, 9.5f, 3.5f, 3f, 5.5f, 3f };

    /// <summary>
    /// The list is not sorted: 5124 and 5289 come at the end. Contains still finds them, because it
    /// scans the whole list.
    /// </summary>
    public List<int> hideFXList = new List<int>
    {
        5012, 5013, 5014, 5015, 5018, 5019, 5020, 5022, 5029, 5030, 5031, 5032, 5033, 5035, 5038, 5041, 5042, 5043, 5044, 5045,
        5046, 5047, 5048, 5049, 5050, 5051, 5052, 5053, 5056, 5057, 5058, 5059, 5065, 5068, 5069, 5070, 5071, 5072, 5073, 5074,
        5075, 5076, 5077, 5078, 5079, 5080, 5082, 5083, 5084, 5085, 5086, 5087, 5088, 5091, 5092, 5100, 5101, 5103, 5106, 5107,
        5108, 5110, 5111, 5112, 5113, 5114, 5115, 5116, 5117, 5118, 5119, 5120, 5121, 5127, 5129, 5131, 5132, 5133, 5134, 5135,
        5140, 5141, 5142, 5148, 5151, 5152, 5153, 5154, 5155, 5156, 5157, 5158, 5159, 5160, 5161, 5162, 5163, 5164, 5165, 5166,
        5172, 5173, 5175, 5176, 5177, 5178, 5179, 5180, 5181, 5182, 5183, 5184, 5185, 5186, 5187, 5188, 5189, 5191, 5196, 5197,
        5198, 5199, 5200, 5202, 5203, 5204, 5205, 5207, 5229, 5124, 5289
    };
    /// <summary>
    /// All four IDs here also appear in hideFXList.
    /// </summary>
    public List<int> noHideList = new List<int> { 5118, 5203, 5076, 5080 };
    public List<int> clickFX = new List<int> { 5036, 5096, 5244, 5246, 5247, 5248, 5249, 5250, 5257, 5258, 5263, 5288, 5293, 5296, 5305, 5307 };
    /// <summary>
    /// Covers doll IDs between 501 and 530, with gaps: 504, 509, 526, 527 and 529 are not listed.
    /// </summary>
    public List<int> delDollList = new List<int> { 501, 502, 503, 505, 506, 507, 508, 510, 511, 512, 513, 514, 515, 516, 517, 518, 519, 520, 521, 522, 523, 524, 525, 528, 530 };
    /// <summary>
    /// Every value here also appears in ayaTalkHigh.
    /// </summary>
    public List<int> ayaTalk = new List<int> { -89, -90, -91, -92, -94, -95, -96, -97, -28 };
    /// <summary>
    /// -93 appears twice, so Count is 12 while the list holds 11 distinct values.
    /// </summary>
    public List<int> ayaTalkHigh = new List<int> { -89, -90, -91, -92, -93, -94, -95, -96, -97, -86, -93, -28 };

    public float focePower = 1f;

    /// <summary>
    /// Each direction is built as a Vector3, normalized, then implicitly converted to Vector2,
    /// which drops z. Each vector has length 1, so a diagonal such as (1, 1) becomes about (0.7071,
    /// 0.7071).
    /// </summary>
    public Vector2 move_up = new Vector3(0f, 1f).normalized;
    public Vector2 move_down = new Vector3(0f, -1f).normalized;
    public Vector2 move_left = new Vector3(-1f, 0f).normalized;
    public Vector2 move_right = new Vector3(1f, 0f).normalized;
    public Vector2 move_leftUp = new Vector3(-1f, 1f).normalized;
    public Vector2 move_leftDown = new Vector3(-1f, -1f).normalized;
    public Vector2 move_rightUp = new Vector3(1f, 1f).normalized;
    public Vector2 move_rightDown = new Vector3(1f, -1f).normalized;

    /// <summary>
    /// Adds no work of its own. No data is loaded here, so GetFixedData and GetFileData must run
    /// before any table or dictionary is read.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// Both tables are recreated inside LoadConstData, so calling this twice does not throw on a
    /// duplicate Add.
    /// </summary>
    public void GetFixedData()
    {
        LoadConstData(); // 加载固定数据
    }

    /// <summary>
    /// All three loaders read the JsonManager sources, so those must be filled first. LoadFile also
    /// resets and repopulates the meetings on CurrentDataHub.
    /// </summary>
    public void GetFileData()
    {
        LoadSettingData(); // 加载设置文件
        LoadFile();// 加载存档文件
        LoadRecord(); // 加载回忆记录文件
    }

    /// <summary>
    /// Builds monster stats from parallel arrays that share one index. For i = 4: modelID = 504,
    /// atk = 20, atkRate = 75 and movSpd = 100.
    /// </summary>
    private void LoadConstData()
    {
        monsterDataDic = new Dictionary<int, MonsterData>(); // 怪物属性

        int[] atkValueList = { 1, 0, 3, 2, 20, 0, 2, 5, 6, 6, 6, 0, 100, 50, 60, 25, 0, 51, 10, 15, 30, 10, 0, 20, 10, 15, 50, 10, 50, 50, 0, 10, 10, 850, 0, 20, 1 }; // 怪物攻击力数据
        int[] atkRateValueList = { 150, 100, 50, 100, 75, 200, 200, 50, 100, 50, 100, 200, 200, 100, 100, 100, 200, 100, 50, 50, 100, 50, 100, 50, 50, 50, 100, 200, 50, 50, 50, 50, 100, 200, 50, 50, 50 }; // 怪物攻速
        int[] movSpeedList = { 100, 100, 100, 100, 100, 100, 100, 200, 100, 100, 100, 70, 100, 100, 100, 70, 100, 100, 100, 100, 100, 100, 50, 100, 100, 150, 100, 100, 100, 100, 100, 100, 50, 50, 100, 100, 100 }; // 怪物移速
        // The loop bound comes from atkValueList alone, so the other two arrays need at least as
        // many entries or indexing them throws. All three hold 37.
        for (int i = 0; i < atkValueList.Length; i++) // 按攻击力数组的长度确定怪物总量，然后初始化数据字典
        {
            MonsterData monster = new MonsterData();
            monster.modelID = 500 + i;
            monster.atk = atkValueList[i];
            monster.atkRate = atkRateValueList[i];
            monster.movSpd = movSpeedList[i];
            monsterDataDic.Add(monster.modelID, monster);
        }

        // The lists keep the order written here and are not sorted. For example, list 104 ends
        // with 419 and list 128 puts 420 before 413.
        buildingProjectDic = new Dictionary<int, List<int>>();
        buildingProjectDic.Add(100, new List<int> { 300, 301, 302 });
        buildingProjectDic.Add(101, new List<int> { 303, 304, 305, 306, 307, 308 });
        buildingProjectDic.Add(102, new List<int> { 309, 310, 311, 312 });
        buildingProjectDic.Add(103, new List<int> { 313, 314, 315, 316 });
        buildingProjectDic.Add(104, new List<int> { 317, 318, 319, 419 });
        buildingProjectDic.Add(105, new List<int> { 320, 321, 322, 323 });
        buildingProjectDic.Add(106, new List<int> { 324, 325, 326, 327, 328 });
        buildingProjectDic.Add(107, new List<int> { 329, 330, 331, 332, 333, 334, 335, 336 });
        buildingProjectDic.Add(108, new List<int> { 337, 338, 339, 341, 342 });
        buildingProjectDic.Add(109, new List<int> { 343, 344, 345, 442, 346 });
        buildingProjectDic.Add(110, new List<int> { 347, 348, 349 });
        buildingProjectDic.Add(111, new List<int> { 350, 351, 352 });
        buildingProjectDic.Add(112, new List<int> { 353, 354, 355 });
        buildingProjectDic.Add(113, new List<int> { 356, 357, 358, 359 });
        buildingProjectDic.Add(114, new List<int> { 360, 361, 362, 363 });
        buildingProjectDic.Add(115, new List<int> { 364, 365, 366 });
        buildingProjectDic.Add(116, new List<int> { 367, 368, 369, 370 });
        buildingProjectDic.Add(117, new List<int> { 371, 372, 373 });
        buildingProjectDic.Add(118, new List<int> { 374, 375, 376 });
        buildingProjectDic.Add(119, new List<int> { 377, 378, 379 });
        buildingProjectDic.Add(120, new List<int> { 380, 381, 382, 383 });
        buildingProjectDic.Add(121, new List<int> { 384, 385, 386 });
        buildingProjectDic.Add(122, new List<int> { 387, 388, 389 });
        buildingProjectDic.Add(123, new List<int> { 390, 391, 392 });
        buildingProjectDic.Add(124, new List<int> { 393, 394, 395, 396 });
        buildingProjectDic.Add(125, new List<int> { 397, 398, 399, 400 });
        buildingProjectDic.Add(126, new List<int> { 401, 402, 403, 404, 405 });
        buildingProjectDic.Add(127, new List<int> { 406, 407, 408, 409 });
        buildingProjectDic.Add(128, new List<int> { 410, 411, 412, 420, 413 });
        buildingProjectDic.Add(129, new List<int> { 414, 415, 416 });
        buildingProjectDic.Add(130, new List<int> { 417, 418 });
        buildingProjectDic.Add(131, new List<int> { 421, 422, 423, 444 });
        buildingProjectDic.Add(132, new List<int> { 424, 445 });
        buildingProjectDic.Add(133, new List<int> { 425 });
        buildingProjectDic.Add(134, new List<int> { 426 });
        buildingProjectDic.Add(135, new List<int> { 427, 428 });
        buildingProjectDic.Add(136, new List<int> { 429 });
        buildingProjectDic.Add(137, new List<int> { 430 });
        buildingProjectDic.Add(138, new List<int> { 431, 432 });
        buildingProjectDic.Add(139, new List<int> { 433 });
        buildingProjectDic.Add(140, new List<int> { 434, 435, 436, 437, 438 });
        buildingProjectDic.Add(141, new List<int> { 439 });
        buildingProjectDic.Add(142, new List<int> { 443 });
    }

    public void SaveSetting()
    {
        ManagerBase<JsonManager>.Instance.SaveSettingData();
    }

    /// <summary>
    /// SaveFileData runs first, so if it throws, saveTime keeps its previous value.
    /// </summary>
    public void SaveFile()
    {
        ManagerBase<JsonManager>.Instance.SaveFileData();
        ManagerBase<CurrentDataHub>.Instance.saveTime = 100;
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so while Time.timeScale is 0 the save does not fire. Like
    /// any Unity coroutine, it stops if this component's GameObject is deactivated or destroyed
    /// before the wait ends.
    /// </summary>
    IEnumerator WaitSave(float tm)
    {
        yield return new WaitForSeconds(tm);
        SaveFile();
    }

    /// <summary>
    /// Each call starts its own coroutine, so two calls before the first wait ends produce two
    /// separate saves.
    /// </summary>
    public void SaveFileWait(float tm)
    {
        StartCoroutine(WaitSave(tm));
    }

    public void SaveRecord()
    {
        ManagerBase<JsonManager>.Instance.SaveRecord();
    }

    /// <summary>
    /// settingDic is recreated on each call, so the Add calls below cannot collide with keys from
    /// an earlier load. Slots 0 to 19 always exist, and stay 0 when the JSON source is null.
    /// </summary>
    public void LoadSettingData()
    {
        ManagerBase<GameManager>.Instance.settingDic = new Dictionary<int, int>();
        // The settings source is read as a JSON array by integer index, while the save file is
        // read as an object by string key.
        if (ManagerBase<JsonManager>.Instance.settingDataSource_JD != null)
        {
            for (int i = 0; i < 20; i++)
            {
                // The slot is added before the read, so it exists with 0 even when the source has
                // fewer than 20 elements or holds a non-integer value. The explicit int conversion
                // throws in that case, and the empty catch swallows it.
                ManagerBase<GameManager>.Instance.settingDic.Add(i, 0);
                try
                {
                    ManagerBase<GameManager>.Instance.settingDic[i] = (int)ManagerBase<JsonManager>.Instance.settingDataSource_JD[i];
                }
                catch { }
            }
        }
        else
        {
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'settingDataSource_JD' is Null!");
            for (int i = 0; i < 20; i++)
            {
                ManagerBase<GameManager>.Instance.settingDic.Add(i, 0);
            }
        }
        // Key 5 always exists, because both branches add keys 0 to 19. A stored value of 3 gives 3
        // * 60 * 50 = 9000, and a stored 0 gives 0.
        ManagerBase<CurrentDataHub>.Instance.autoSaveSet = ManagerBase<GameManager>.Instance.settingDic[5] * 60 * 50; // 设置自动保存间隔
    }

    /// <summary>
    /// The old dictionary is emptied before being replaced. Any other code still holding the
    /// previous instance will see it empty rather than keep stale values.
    /// </summary>
    public void ResetFile()
    {
        if (fileDataDic != null) { fileDataDic.Clear(); }
        fileDataDic = new Dictionary<int, int>();
        for (int i = 0; i < 30; i++)
        {
            fileDataDic.Add(i, 0);
        }

        // One loop covers 100 to 309, while LoadFile reads the same span in two loops, 100 to 299
        // and 300 to 309. Keys 310 to 319 are never created.
        for (int i = 100; i < 310; i++)
        {
            fileDataDic.Add(i, 0);
        }

        for (int i = 320; i < 350; i++)
        {
            fileDataDic.Add(i, 0);
        }
        for (int i = 500; i < 600; i++)
        {
            fileDataDic.Add(i, 0);
        }

        for (int i = 1000; i < 1200; i++)
        {
            fileDataDic.Add(i, 0);
        }
    }

    public void LoadFile()
    {
        // Zeroes every slot first. Any key that is missing from the JSON or fails the int
        // conversion then stays 0 instead of keeping a value from an earlier load.
        ResetFile();
        // The source is read as a JSON object whose keys are decimal strings, for example "105"
        // for slot 105.
        if (ManagerBase<JsonManager>.Instance.fileDataSource_JD != null)
        {
            for (int i = 0; i < 30; i++)
            {
                try
                {
                    // A read or cast that throws is swallowed per slot, so one bad entry does not
                    // stop the remaining slots from loading.
                    fileDataDic[i] = (int)ManagerBase<JsonManager>.Instance.fileDataSource_JD[i.ToString()];
                }
                catch { }
            }

            for (int i = 100; i < 300; i++)
            {
                try
                {
                    fileDataDic[i] = (int)ManagerBase<JsonManager>.Instance.fileDataSource_JD[i.ToString()];
                }
                catch { }
            }

            for (int i = 300; i < 310; i++)
            {
                try
                {
                    fileDataDic[i] = (int)ManagerBase<JsonManager>.Instance.fileDataSource_JD[i.ToString()];
                }
                catch { }
            }

            for (int i = 320; i < 350; i++)
            {
                try
                {
                    fileDataDic[i] = (int)ManagerBase<JsonManager>.Instance.fileDataSource_JD[i.ToString()];
                }
                catch { }
            }
            for (int i = 500; i < 600; i++)
            {
                try
                {
                    fileDataDic[i] = (int)ManagerBase<JsonManager>.Instance.fileDataSource_JD[i.ToString()];
                }
                catch { }
            }

            for (int i = 1000; i < 1200; i++)
            {
                try
                {
                    fileDataDic[i] = (int)ManagerBase<JsonManager>.Instance.fileDataSource_JD[i.ToString()];
                }
                catch { }
            }

            // Slot 1 sets saveIsBattle to true for any value above 0 and to false for 0 or a
            // negative value.
            ManagerBase<CurrentDataHub>.Instance.saveIsBattle = fileDataDic[1] > 0;
            // Meetings are cleared before being re-added, so a second LoadFile does not add them
            // twice. Slots 200 to 249 all lie inside the 100 to 309 range, so the lookups below
            // cannot miss. For example, if slot 203 holds 1, MeetingGet(203) is called.
            ManagerBase<CurrentDataHub>.Instance.ClearMeeting();
            for (int i = 0; i < 50; i++)
            {
                if (fileDataDic[200 + i] > 0)
                {
                    ManagerBase<CurrentDataHub>.Instance.MeetingGet(200 + i);
                }
            }
        }
        else
        {
            // In this branch fileDataDic keeps the zeros from ResetFile, and saveIsBattle and the
            // meetings on CurrentDataHub are left untouched.
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'fileJD' is Null!");
        }
    }

    /// <summary>
    /// Creates 200 slots, 0 to 199. They stay 0 when the JSON source is null.
    /// </summary>
    public void LoadRecord()
    {
        recordDataDic = new Dictionary<int, int>();
        if (ManagerBase<JsonManager>.Instance.recordDataSource_JD != null)
        {
            for (int i = 0; i < 200; i++)
            {
                recordDataDic.Add(i, 0);
                try
                {
                    // Like the settings, the record source is read as a JSON array by integer
                    // index. A short array or a non-integer value leaves that slot at 0.
                    recordDataDic[i] = (int)ManagerBase<JsonManager>.Instance.recordDataSource_JD[i];
                }
                catch { }
            }
        }
        else
        {
            ManagerBase<DebugController>.Instance.WriteDebugContent(1, "'recordDataSource_JD' is Null!");
            for (int i = 0; i < 200; i++)
            {
                recordDataDic.Add(i, 0);
            }
        }
    }

    /// <summary>
    /// Returns the cap for the current phase from maxStackSys. Until CheckRecord(11) is above 0,
    /// only a quarter of the cap is used, passed through ToolManager.FloatToInt_ByUp. For phase 0
    /// that is 7000 * 0.25 = 1750, and with the record set it is 7000.
    /// </summary>
    public int GetMaxStageCount()
    {
        if (ManagerBase<CurrentDataHub>.Instance.CheckRecord(11) <= 0)
        {
            return ToolManager.FloatToInt_ByUp(maxStackSys[ManagerBase<CurrentDataHub>.Instance.nowPhase] * 0.25f);
        }
        return maxStackSys[ManagerBase<CurrentDataHub>.Instance.nowPhase];
    }

    /// <summary>
    /// Returns a new three-element array on each call, so callers may change it without affecting
    /// later calls. For example, 302 gives {15, 1, 3}, and any ID not listed gives {0, 0, 0}.
    /// </summary>
    public int[] GetProjectCost(int proID)
    {
        switch (proID)
        {
            case 300: return new int[] { 1, 0, 0 };
            case 301: return new int[] { 1, 0, 0 };
            case 302: return new int[] { 15, 1, 3 };
            case 303: return new int[] { 0, 0, 1 };
            case 304: return new int[] { 5, 0, 0 };
            case 305: return new int[] { 9, 0, 0 };
            case 306: return new int[] { 5, 0, 0 };
            case 307: return new int[] { 10, 0, 0 };
            case 308: return new int[] { 0, 1, 0 };
            case 309: return new int[] { 0, 0, 1 };
            case 310: return new int[] { 4, 0, 0 };
            case 311: return new int[] { 5, 0, 0 };
            case 312: return new int[] { 0, 1, 0 };
            case 313: return new int[] { 0, 0, 1 };
            case 314: return new int[] { 8, 0, 0 };
            case 315: return new int[] { 0, 1, 0 };
            case 316: return new int[] { 0, 1, 0 };
            case 317: return new int[] { 0, 0, 1 };
            case 318: return new int[] { 1, 0, 0 };
            case 319: return new int[] { 9, 0, 0 };
            case 320: return new int[] { 4, 0, 1 };
            case 321: return new int[] { 8, 0, 0 };
            case 322: return new int[] { 8, 0, 0 };
            case 323: return new int[] { 0, 1, 0 };
            case 324: return new int[] { 6, 0, 1 };
            case 325: return new int[] { 7, 0, 0 };
            case 326: return new int[] { 9, 0, 0 };
            case 327: return new int[] { 11, 0, 0 };
            case 328: return new int[] { 0, 1, 0 };
            case 329: return new int[] { 8, 0, 2 };
            case 330: return new int[] { 10, 0, 0 };
            case 331: return new int[] { 10, 0, 0 };
            case 332: return new int[] { 10, 0, 0 };
            case 333: return new int[] { 10, 0, 0 };
            case 334: return new int[] { 10, 0, 0 };
            case 335: return new int[] { 0, 1, 0 };
            case 336: return new int[] { 11, 0, 0 };
            case 337: return new int[] { 0, 1, 0 };
            case 338: return new int[] { 9, 0, 0 };
            case 339: return new int[] { 12, 0, 0 };
            case 340: return new int[] { 0, 1, 0 };
            case 341: return new int[] { 11, 0, 0 };
            case 342: return new int[] { 12, 0, 0 };
            case 343: return new int[] { 7, 0, 1 };
            case 344: return new int[] { 12, 0, 0 };
            case 345: return new int[] { 0, 1, 0 };
            case 346: return new int[] { 0, 1, 0 };
            case 347: return new int[] { 7, 0, 1 };
            case 348: return new int[] { 12, 0, 0 };
            case 349: return new int[] { 12, 0, 0 };
            case 350: return new int[] { 9, 0, 1 };
            case 351: return new int[] { 0, 1, 0 };
            case 352: return new int[] { 0, 1, 0 };
            case 353: return new int[] { 8, 0, 1 };
            case 354: return new int[] { 12, 0, 0 };
            case 355: return new int[] { 14, 0, 0 };
            case 356: return new int[] { 9, 0, 1 };
            case 357: return new int[] { 12, 0, 0 };
            case 358: return new int[] { 14, 0, 0 };
            case 359: return new int[] { 0, 1, 0 };
            case 360: return new int[] { 10, 0, 1 };
            case 361: return new int[] { 14, 0, 0 };
            case 362: return new int[] { 0, 1, 0 };
            case 363: return new int[] { 15, 0, 0 };
            case 364: return new int[] { 11, 0, 1 };
            case 365: return new int[] { 15, 0, 0 };
            case 366: return new int[] { 14, 0, 0 };
            case 367: return new int[] { 10, 0, 1 };
            case 368: return new int[] { 15, 0, 0 };
            case 369: return new int[] { 15, 0, 0 };
            case 370: return new int[] { 0, 1, 0 };
            case 371: return new int[] { 11, 0, 1 };
            case 372: return new int[] { 15, 0, 0 };
            case 373: return new int[] { 0, 1, 0 };
            case 374: return new int[] { 11, 0, 1 };
            case 375: return new int[] { 15, 0, 0 };
            case 376: return new int[] { 0, 1, 0 };
            case 377: return new int[] { 12, 0, 1 };
            case 378: return new int[] { 15, 0, 0 };
            case 379: return new int[] { 0, 1, 0 };
            case 380: return new int[] { 12, 0, 1 };
            case 381: return new int[] { 13, 0, 0 };
            case 382: return new int[] { 14, 0, 0 };
            case 383: return new int[] { 0, 1, 0 };
            case 384: return new int[] { 13, 0, 1 };
            case 385: return new int[] { 0, 1, 0 };
            case 386: return new int[] { 15, 0, 0 };
            case 387: return new int[] { 13, 0, 1 };
            case 388: return new int[] { 16, 0, 0 };
            case 389: return new int[] { 0, 1, 0 };
            case 390: return new int[] { 14, 0, 1 };
            case 391: return new int[] { 16, 0, 0 };
            case 392: return new int[] { 0, 1, 0 };
            case 393: return new int[] { 14, 0, 1 };
            case 394: return new int[] { 14, 0, 0 };
            case 395: return new int[] { 17, 0, 0 };
            case 396: return new int[] { 0, 1, 0 };
            case 397: return new int[] { 15, 0, 1 };
            case 398: return new int[] { 17, 0, 0 };
            case 399: return new int[] { 15, 0, 0 };
            case 400: return new int[] { 0, 1, 0 };
            case 401: return new int[] { 0, 1, 0 };
            case 402: return new int[] { 17, 0, 0 };
            case 403: return new int[] { 17, 0, 0 };
            case 404: return new int[] { 17, 0, 0 };
            case 405: return new int[] { 17, 0, 0 };
            case 406: return new int[] { 15, 0, 1 };
            case 407: return new int[] { 17, 0, 0 };
            case 408: return new int[] { 17, 0, 0 };
            case 409: return new int[] { 0, 1, 0 };
            case 410: return new int[] { 15, 1, 1 };
            case 411: return new int[] { 16, 0, 0 };
            case 412: return new int[] { 17, 0, 0 };
            case 413: return new int[] { 18, 0, 0 };
            case 414: return new int[] { 16, 0, 1 };
            case 415: return new int[] { 18, 0, 0 };
            case 416: return new int[] { 19, 0, 0 };
            case 417: return new int[] { 19, 0, 0 };
            case 418: return new int[] { 20, 0, 0 };
            case 419: return new int[] { 7, 0, 0 };
            case 420: return new int[] { 18, 0, 0 };
            case 421: return new int[] { 10, 0, 0 };
            case 422: return new int[] { 10, 0, 0 };
            case 423: return new int[] { 0, 1, 0 };
            case 424: return new int[] { 4, 0, 0 };
            case 425: return new int[] { 4, 0, 0 };
            case 426: return new int[] { 9, 0, 0 };
            case 427: return new int[] { 16, 0, 0 };
            case 428: return new int[] { 16, 0, 0 };
            case 429: return new int[] { 4, 0, 0 };
            case 430: return new int[] { 15, 0, 0 };
            case 431: return new int[] { 12, 0, 0 };
            case 432: return new int[] { 13, 0, 0 };
            case 433: return new int[] { 1, 0, 0 };
            case 434: return new int[] { 10, 0, 0 };
            case 435: return new int[] { 15, 0, 0 };
            case 436: return new int[] { 16, 0, 0 };
            case 437: return new int[] { 18, 0, 0 };
            case 438: return new int[] { 0, 1, 0 };
            case 439: return new int[] { 14, 0, 0 };
            case 440: return new int[] { 0, 1, 0 };
            case 441: return new int[] { 0, 1, 0 };
            case 442: return new int[] { 13, 0, 0 };
            case 443: return new int[] { 1, 0, 0 };
            case 444: return new int[] { 15, 0, 0 };
            case 445: return new int[] { 7, 0, 0 };
            default: return new int[] { 0, 0, 0 };
        }
    }

    /// <summary>
    /// Returns the level cap for a project, with 1 for any ID not listed. The 99 group includes
    /// every group-head ID that GetDollCount returns, plus 351 and 352. For example, 305 returns 20
    /// and 434 returns 16.
    /// </summary>
    public int GetProjectMaxLevel(int proID)
    {
        switch (proID)
        {
            case 301: return 8;
            case 302: return 1;
            case 304: return 4;
            case 305: return 20;
            case 306: return 5;
            case 307: return 6;
            case 308: return 1;
            case 300:
            case 303:
            case 309:
            case 313:
            case 317:
            case 320:
            case 324:
            case 329:
            case 337:
            case 343:
            case 347:
            case 350:
            case 351:
            case 352:
            case 353:
            case 356:
            case 360:
            case 364:
            case 367:
            case 371:
            case 374:
            case 377:
            case 380:
            case 384:
            case 387:
            case 390:
            case 393:
            case 397:
            case 401:
            case 406:
            case 410:
            case 414: return 99;
            case 434: return 16;
            case 318: 
            case 424: 
            case 425: 
            case 426:  
            case 429: return 10;
            case 419: return 8;
            case 445: return 7;
            case 311:
            case 326: 
            case 417:
            case 430:
            case 442: return 5;
            case 349: return 4;
            case 354:
            case 394: 
            case 431:
            case 432: return 3;
            default: return 1;
        }
    }

    /// <summary>
    /// Returns proLevel, twice proLevel or 0, depending on the group. For example, 301 at level 3
    /// returns 6, 305 at level 3 returns 3, and 302, 303, 308 and every unlisted ID return 0 at any
    /// level.
    /// </summary>
    public int GetFinalCostLevel(int proID, int proLevel)
    {
        switch (proID)
        {
            case 300: return proLevel;
            case 301: return proLevel * 2;
            case 302: return 0;
            case 303: return 0;
            case 304: return proLevel;
            case 305: return proLevel;
            case 306: return proLevel;
            case 307: return proLevel;
            case 308: return 0;
            case 311: 
            case 320: 
            case 324: 
            case 326: 
            case 329: 
            case 343: 
            case 344: 
            case 347: 
            case 349: 
            case 350: 
            case 353: 
            case 354: 
            case 356: 
            case 360: 
            case 364: 
            case 367: 
            case 371: 
            case 374: 
            case 377: 
            case 380: 
            case 384: 
            case 387: 
            case 390: 
            case 393: 
            case 394: 
            case 397: 
            case 406: 
            case 410: 
            case 414: 
            case 417: 
            case 426: 
            case 431: 
            case 432: 
            case 434: 
            case 442:
            case 445: return proLevel;
            case 318: 
            case 419: 
            case 424: 
            case 425: 
            case 429: 
            case 430: return proLevel * 2;
            default: return 0;
        }
    }

    /// <summary>
    /// The base HP comes from the doll ID, with 10 for any unlisted ID. Project 426 then adds a
    /// bonus of its level times 10 percent of that base.
    /// </summary>
    public int GetMaxHP(int dollID)
    {
        int re = 10;
        switch (dollID)
        {
            case 502: 
            case 512: 
            case 514: 
            case 520: 
            case 523: 
            case 525:  
            case 526:  
            case 528: re = 20; break;
            case 504:  
            case 531: re = 30; break;
            case 530: 
            case 532: 
            case 533: re = 50; break;
            case 529: re = 100; break;
            // For doll 535 the base is 50, plus 10 per level of project 434, but only once project
            // 438 has a level above 0. At level 16 of 434 this gives 210, before the 426 bonus
            // below is applied.
            case 535:  
                if (ManagerBase<CurrentDataHub>.Instance.CheckProjectLevel(438) > 0)
                { re = 50 + ManagerBase<CurrentDataHub>.Instance.CheckProjectLevel(434) * 10; }
                else { re = 50; }break;
            case 536: re = 66; break;
            default: re = 10; break;
        }

        // The bonus is computed from re after the switch, so it scales the 535 value that already
        // includes the 434 bonus. For example, a default doll with project 426 at level 5 gives 10
        // + 10 * 0.5 = 15.
        if (ManagerBase<CurrentDataHub>.Instance.CheckProjectLevel(426) > 0)
        {
            re += ToolManager.FloatToInt_ByUp(re * (ManagerBase<CurrentDataHub>.Instance.CheckProjectLevel(426) * 0.1f)); // 增加生命值，为抵御更强而生
        }

        return re;
    }


    /// <summary>
    /// Several doll IDs share one chara ID: 503 and 504 map to 103, 510, 531 and 532 map to 109,
    /// and 512, 533 and 534 map to 111. Any unknown doll ID returns 100, the same as 500.
    /// </summary>
    public int DollIDToCharaID(int dollID)
    {
        switch (dollID)
        {
            case 500: return 100;
            case 501: return 101;
            case 502: return 102;
            case 503: return 103;
            case 504: return 103;
            case 505: return 104;
            case 506: return 105;
            case 507: return 106;
            case 508: return 107;
            case 509: return 108;
            case 510: return 109;
            case 511: return 110;
            case 512: return 111;
            case 513: return 112;
            case 514: return 113;
            case 515: return 114;
            case 516: return 115;
            case 517: return 116;
            case 518: return 117;
            case 519: return 118;
            case 520: return 119;
            case 521: return 120;
            case 522: return 121;
            case 523: return 122;
            case 524: return 123;
            case 525: return 124;
            case 526: return 125;
            case 527: return 126;
            case 528: return 127;
            case 529: return 128;
            case 530: return 129;
            case 531: return 109;
            case 532: return 109;
            case 533: return 111;
            case 534: return 111;
            case 535: return 140;
            case 536: return 142;
            case 599: return 130;
            case 149: return 149;
            default: return 100;
        }
    }

    /// <summary>
    /// For most dolls this matches GetDollCount applied to DollIDToCharaID. For example, 505 gives
    /// 317, and chara 104 also gives 317. The exceptions are 504 to 316, 531 to 344, 532 to 345,
    /// 533 to 351 and 534 to 352. Unknown IDs fall back to 300.
    /// </summary>
    public int DollIDToProID(int dollID)
    {
        switch (dollID)
        {
            case 500: return 300;
            case 501: return 303;
            case 502: return 309;
            case 503: return 313;
            case 504: return 316;
            case 505: return 317;
            case 506: return 320;
            case 507: return 324;
            case 508: return 329;
            case 509: return 337;
            case 510: return 343;
            case 511: return 347;
            case 512: return 350;
            case 513: return 353;
            case 514: return 356;
            case 515: return 360;
            case 516: return 364;
            case 517: return 367;
            case 518: return 371;
            case 519: return 374;
            case 520: return 377;
            case 521: return 380;
            case 522: return 384;
            case 523: return 387;
            case 524: return 390;
            case 525: return 393;
            case 526: return 397;
            case 527: return 401;
            case 528: return 406;
            case 529: return 410;
            case 530: return 414;
            case 531: return 344;
            case 532: return 345;
            case 533: return 351;
            case 534: return 352;
            case 599: return 300;
            default: return 300;
        }
    }

    /// <summary>
    /// IDs 200 to 214 cost 1, 215 to 222 cost 2 and 223 to 229 cost 3, and anything else also
    /// returns 1. For example, 220 costs 2 and 230 costs 1.
    /// </summary>
    public int GetMeetingCost(int meetingID)
    {
        if (meetingID >= 200 && meetingID < 215)
        {
            return 1;
        }
        else if (meetingID >= 215 && meetingID < 223)
        {
            return 2;
        }
        else if (meetingID >= 223 && meetingID < 230)
        {
            return 3;
        }

        return 1;
    }

    /// <summary>
    /// Returns a new array holding a required ID and a required level, or {0, 0} when the project
    /// has no prerequisite. For example, 302 requires {300, 12}. Some required IDs, such as 203 or
    /// 228, fall in the 200 to 249 slot range that LoadFile scans for meetings.
    /// </summary>
    public int[] GetProjectPrecondition(int proID)
    {
        switch (proID)
        {
            case 302: return new int[] { 300, 12 };
            case 305: return new int[] { 304, 4 };
            case 307: return new int[] { 306, 5 };
            case 308: return new int[] { 307, 6 };
            case 312: return new int[] { 311, 1 };
            case 315: return new int[] { 314, 1 };
            case 316: return new int[] { 203, 1 };
            case 323: return new int[] { 321, 1 };
            case 327: return new int[] { 326, 1 };
            case 328: return new int[] { 324, 3 };
            case 335: return new int[] { 207, 1 };
            case 339: return new int[] { 338, 1 };
            case 342: return new int[] { 341, 1 };
            case 344: return new int[] { 343, 1 };
            case 345: return new int[] { 343, 1 };
            case 442: return new int[] { 343, 1 };
            case 346: return new int[] { 209, 1 };
            case 351: return new int[] { 350, 1 };
            case 352: return new int[] { 350, 2 };
            case 359: return new int[] { 358, 1 };
            case 363: return new int[] { 214, 1 };
            case 370: return new int[] { 216, 1 };
            case 373: return new int[] { 372, 1 };
            case 376: return new int[] { 375, 1 };
            case 383: return new int[] { 220, 1 };
            case 389: return new int[] { 222, 1 };
            case 396: return new int[] { 224, 1 };
            case 400: return new int[] { 225, 1 };
            case 405: return new int[] { 226, 1 };
            case 413: return new int[] { 228, 1 };
            case 419: return new int[] { 319, 1 };
            case 420: return new int[] { 412, 1 };
            case 428: return new int[] { 427, 1 };
            case 438: return new int[] { 437, 1 };
            default: return new int[] { 0, 0 };
        }
    }

    /// <summary>
    /// Returns the group-head project that a project belongs under, or 0 for the heads themselves
    /// and for any unlisted ID. For example, 305 returns 303 and 303 returns 0.
    /// </summary>
    public int GetBigPrecondition(int proID)
    {
        switch (proID)
        {
            case 301: 
            case 302: return 300;
            case 304: 
            case 305: 
            case 306: 
            case 307: 
            case 308: return 303;
            case 310: 
            case 311: 
            case 312: return 309;
            case 314: 
            case 315: 
            case 316: return 313;
            case 318: 
            case 319: return 317;
            case 321: 
            case 322: 
            case 323: return 320;
            case 325: 
            case 326: 
            case 327: 
            case 328: return 324;
            case 330: 
            case 331: 
            case 332: 
            case 333: 
            case 334: 
            case 335: 
            case 336: return 329;
            case 338: 
            case 339: 
            case 340: 
            case 341: 
            case 342: return 337;
            case 344: 
            case 345: 
            case 346: return 343;
            case 348: 
            case 349: return 347;
            case 351: 
            case 352: return 350;
            case 354: 
            case 355: return 353;
            case 357: 
            case 358: 
            case 359: return 356;
            case 361: 
            case 362: 
            case 363: return 360;
            case 365: 
            case 366: return 364;
            case 368: 
            case 369: 
            case 370: return 367;
            case 372: 
            case 373: return 371;
            case 375: 
            case 376: return 374;
            case 378: 
            case 379: return 377;
            case 381: 
            case 382: 
            case 383: return 380;
            case 385: 
            case 386: return 384;
            case 388: 
            case 389: return 387;
            case 391: 
            case 392: return 390;
            case 394: 
            case 395: 
            case 396: return 393;
            case 398: 
            case 399: 
            case 400: return 397;
            case 402: 
            case 403: 
            case 404: 
            case 405: return 401;
            case 407: 
            case 408: 
            case 409: return 406;
            case 411: 
            case 412: 
            case 413: return 410;
            case 415: 
            case 416: return 414;
            default: return 0;
        }
    }

    /// <summary>
    /// Returns a project ID, not a count. For keys 100 to 129 it gives the first entry of the
    /// matching buildingProjectDic list, for example 104 gives 317, and 0 for any other key.
    /// </summary>
    public int GetDollCount(int charaID)
    {
        switch (charaID)
        {
            case 100: return 300;
            case 101: return 303;
            case 102: return 309;
            case 103: return 313;
            case 104: return 317;
            case 105: return 320;
            case 106: return 324;
            case 107: return 329;
            case 108: return 337;
            case 109: return 343;
            case 110: return 347;
            case 111: return 350;
            case 112: return 353;
            case 113: return 356;
            case 114: return 360;
            case 115: return 364;
            case 116: return 367;
            case 117: return 371;
            case 118: return 374;
            case 119: return 377;
            case 120: return 380;
            case 121: return 384;
            case 122: return 387;
            case 123: return 390;
            case 124: return 393;
            case 125: return 397;
            case 126: return 401;
            case 127: return 406;
            case 128: return 410;
            case 129: return 414;
            default: return 0;
        }
    }
}
