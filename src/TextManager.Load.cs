/*
 * Fills three id-to-text tables per language through LoadLanguage, which parses the language's
 * JSON file and turns each of its three objects into a dictionary with ReadTable. GetTalkText and
 * GetItemsText pass the nine tables of one kind to FindText in a fixed order: CN, EN, JP, RU, KR,
 * FR, DE, ES, PT. FindText then picks one by setting slot 0; for example, slot 0 set to 2 reads
 * the JP table.
 */
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// Loads each language's tables from StreamingAssets/Text/&lt;language&gt;.json, whose "system",
/// "items" and "talk" objects map ids to text, and looks text up in the language that setting
/// slot 0 picks (0-8 in GetData's order).
/// </summary>
public partial class TextManager
{
    public void GetDataByCN()
    {
        LoadLanguage("CN", out systemTextDic_CN, out itemsTextDic_CN, out talkTextDic_CN);
    }

    public void GetDataByEN()
    {
        LoadLanguage("EN", out systemTextDic_EN, out itemsTextDic_EN, out talkTextDic_EN);
    }

    public void GetDataByJP()
    {
        LoadLanguage("JP", out systemTextDic_JP, out itemsTextDic_JP, out talkTextDic_JP);
    }

    public void GetDataByRU()
    {
        LoadLanguage("RU", out systemTextDic_RU, out itemsTextDic_RU, out talkTextDic_RU);
    }

    public void GetDataByKR()
    {
        LoadLanguage("KR", out systemTextDic_KR, out itemsTextDic_KR, out talkTextDic_KR);
    }

    public void GetDataByFR()
    {
        LoadLanguage("FR", out systemTextDic_FR, out itemsTextDic_FR, out talkTextDic_FR);
    }

    public void GetDataByDE()
    {
        LoadLanguage("DE", out systemTextDic_DE, out itemsTextDic_DE, out talkTextDic_DE);
    }

    public void GetDataByES()
    {
        LoadLanguage("ES", out systemTextDic_ES, out itemsTextDic_ES, out talkTextDic_ES);
    }

    public void GetDataByPT()
    {
        LoadLanguage("PT", out systemTextDic_PT, out itemsTextDic_PT, out talkTextDic_PT);
    }

    public string GetTalkText(int talkID)
    {
        return FindText(talkID, talkTextDic_CN, talkTextDic_EN, talkTextDic_JP, talkTextDic_RU, talkTextDic_KR, talkTextDic_FR, talkTextDic_DE, talkTextDic_ES, talkTextDic_PT);
    }

    public string GetItemsText(int itemID)
    {
        return FindText(itemID, itemsTextDic_CN, itemsTextDic_EN, itemsTextDic_JP, itemsTextDic_RU, itemsTextDic_KR, itemsTextDic_FR, itemsTextDic_DE, itemsTextDic_ES, itemsTextDic_PT);
    }

    private string FindText(int id, params Dictionary<int, string>[] languages)
    {
        string text;
        // The setting is read on every call, so a change of language applies to the next lookup. A
        // value outside 0 to 8 throws IndexOutOfRangeException, and an id missing from the chosen
        // table gives an empty string.
        return languages[ManagerBase<GameManager>.Instance.settingDic[0]].TryGetValue(id, out text) ? text : "";
    }

    private void LoadLanguage(string language, out Dictionary<int, string> systemText, out Dictionary<int, string> itemsText, out Dictionary<int, string> talkText)
    {
        // File.ReadAllText throws if the language file is absent; no fallback is used.
        JsonData data = JsonMapper.ToObject(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "Text", language + ".json")));
        systemText = ReadTable(data["system"]);
        itemsText = ReadTable(data["items"]);
        talkText = ReadTable(data["talk"]);
    }

    private Dictionary<int, string> ReadTable(JsonData table)
    {
        Dictionary<int, string> dic = new Dictionary<int, string>();
        foreach (string key in table.Keys)
        {
            // JSON keys are strings and are parsed to int, so a non-numeric key throws
            // FormatException. Keys such as "07" and "7" both become 7, and the later one wins
            // through the indexer.
            dic[int.Parse(key)] = (string)table[key];
        }
        return dic;
    }
}
