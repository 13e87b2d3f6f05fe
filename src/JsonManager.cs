using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// The three files under Application.persistentDataPath: settings and records are arrays read by
/// index, the save file an object keyed by "0".."1199".
/// </summary>
public class JsonManager : ManagerBase<JsonManager>
{
    public JsonData settingDataSource_JD;
    public JsonData fileDataSource_JD;
    public JsonData recordDataSource_JD;

    /// <summary>
    /// A missing file reads as empty, so a first start loads zeros.
    /// </summary>
    public void LoadJsonData()
    {
        settingDataSource_JD = ReadFile("setting.json", "[]");
        fileDataSource_JD = ReadFile("file.json", "{}");
        recordDataSource_JD = ReadFile("record.json", "[]");
    }

    public void SaveSettingData()
    {
        WriteFile("setting.json", ToArray(ManagerBase<GameManager>.Instance.settingDic));
    }

    /// <summary>
    /// Key 1 takes the battle flag and keys 200-249 the meetings held, as LoadFile reads them back.
    /// </summary>
    public void SaveFileData()
    {
        Dictionary<int, int> fileDataDic = ManagerBase<DataHub>.Instance.fileDataDic;
        fileDataDic[1] = ManagerBase<CurrentDataHub>.Instance.isBattle ? 1 : 0;
        for (int i = 200; i < 250; i++)
        {
            fileDataDic[i] = ManagerBase<CurrentDataHub>.Instance.CheckMeeting(i) ? 1 : 0;
        }
        JsonData data = new JsonData();
        foreach (KeyValuePair<int, int> pair in fileDataDic)
        {
            data[pair.Key.ToString()] = pair.Value;
        }
        WriteFile("file.json", data);
    }

    public void SaveRecord()
    {
        WriteFile("record.json", ToArray(ManagerBase<DataHub>.Instance.recordDataDic));
    }

    private JsonData ReadFile(string fileName, string empty)
    {
        string path = Path.Combine(Application.persistentDataPath, fileName);
        return JsonMapper.ToObject(File.Exists(path) ? File.ReadAllText(path) : empty);
    }

    private void WriteFile(string fileName, JsonData data)
    {
        File.WriteAllText(Path.Combine(Application.persistentDataPath, fileName), data.ToJson());
    }

    private JsonData ToArray(Dictionary<int, int> dic)
    {
        JsonData data = new JsonData();
        data.SetJsonType(JsonType.Array);
        for (int i = 0; i < dic.Count; i++)
        {
            data.Add(dic[i]);
        }
        return data;
    }
}
