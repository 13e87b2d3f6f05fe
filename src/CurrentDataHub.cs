using System.Collections.Generic;

/// <summary>
/// The live game state.
/// </summary>
public class CurrentDataHub : ManagerBase<CurrentDataHub>
{
    public int autoSaveSet;
    public bool saveIsBattle;
    public int saveTime;
    public bool isBattle;
    public int nowPhase;
    public List<int> meetingList = new List<int>();
    public Dictionary<int, int> projectLevelDic = new Dictionary<int, int>();

    public void ClearMeeting()
    {
        meetingList.Clear();
    }

    public void MeetingGet(int meetingID)
    {
        meetingList.Add(meetingID);
    }

    public bool CheckMeeting(int meetingID)
    {
        return meetingList.Contains(meetingID);
    }

    public int CheckRecord(int recordID)
    {
        return ManagerBase<DataHub>.Instance.recordDataDic[recordID];
    }

    /// <summary>
    /// 0 for a project not taken.
    /// </summary>
    public int CheckProjectLevel(int proID)
    {
        int level;
        return projectLevelDic.TryGetValue(proID, out level) ? level : 0;
    }
}
