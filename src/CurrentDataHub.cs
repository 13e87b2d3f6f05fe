/*
 * Holds the running game's state, which other scripts read and change directly: battle flags,
 * phase counters, the six book stacks, unlocked characters, meetings held and project levels. Many
 * methods just clear or query one collection or counter. totalBook sums the stacks on every read,
 * so it cannot fall out of step with them. TalkMessage and ClearAllDoll act on scene objects. The
 * first adds a timed text child under this object, which Program.Status lists as a talk showing.
 * The second empties the TerrainManager's doll holder.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The live game state.
/// </summary>
public class CurrentDataHub : ManagerBase<CurrentDataHub>
{
    public int autoSaveSet;
    public bool saveIsBattle;
    public int saveTime;
    public bool isBattle;
    public bool isMarisa;
    public int nowPhase;
    public int totalPhase;
    public int nowPhaseTime;
    public int nowBook;
    public bool houseIMG;
    public Vector3 umaPos;
    public int kaapaFang;
    public bool kkkrControl;
    public int dragonBallPos;
    public bool yanchu;
    /// <summary>
    /// Six stacks; ClearBookStack swaps in a fresh zeroed array rather than clearing this one.
    /// </summary>
    public int[] bookStack = new int[6];
    public List<GameObject> starBulletList = new List<GameObject>();
    public List<int> buffList = new List<int>();
    public List<int> unlockList = new List<int>();
    public List<int> meetingList = new List<int>();
    public Dictionary<int, int> projectLevelDic = new Dictionary<int, int>();

    /// <summary>
    /// The books of the six stacks together.
    /// </summary>
    public int totalBook
    {
        get
        {
            int total = 0;
            // For example, stacks {3, 0, 2, 0, 0, 1} give 6. Marisa leaves once this reaches 0.
            foreach (int book in bookStack)
            {
                total += book;
            }
            return total;
        }
    }

    public void ClearMeeting()
    {
        meetingList.Clear();
    }

    public void MeetingGet(int meetingID)
    {
        // A repeated id is added again. CheckMeeting only tests presence, so a repeat changes no
        // check.
        meetingList.Add(meetingID);
    }

    public bool CheckMeeting(int meetingID)
    {
        return meetingList.Contains(meetingID);
    }

    public int CheckRecord(int recordID)
    {
        // Uses the dictionary indexer, so a record id that was never loaded throws
        // KeyNotFoundException.
        return ManagerBase<DataHub>.Instance.recordDataDic[recordID];
    }

    /// <summary>
    /// 0 for a project not taken.
    /// </summary>
    public int CheckProjectLevel(int proID)
    {
        int level;
        // TryGetValue turns a missing project into level 0 instead of throwing, which lets
        // ProjectEffect raise it to 1.
        return projectLevelDic.TryGetValue(proID, out level) ? level : 0;
    }

    public bool CheckCharaUnlock(int charaID)
    {
        return unlockList.Contains(charaID);
    }

    public void ClearUnlock()
    {
        unlockList.Clear();
    }

    /// <summary>
    /// Resets the round's counters.
    /// </summary>
    public void ClearAllBattleData()
    {
        // Only these three counters are reset; isBattle, the stacks, buffs and projects have their
        // own clear methods.
        nowPhase = 0;
        nowPhaseTime = 0;
        nowBook = 0;
    }

    public void ClearBuff()
    {
        buffList.Clear();
    }

    public void ClearBookStack()
    {
        bookStack = new int[6];
    }

    public void ClearProjectList()
    {
        projectLevelDic.Clear();
    }

    public void ClearAllDoll()
    {
        Transform dolls = ManagerBase<TerrainManager>.Instance.charaList_doll.transform;
        // Iterating from the last index keeps each remaining index valid while the children are
        // removed.
        for (int i = dolls.childCount - 1; i >= 0; i--)
        {
            Destroy(dolls.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Takes count books from one stack, never below 0.
    /// </summary>
    public void DelBook_Stack(int stack, int count)
    {
        // Examples: a stack of 3 minus 5 gives 0; 5 minus 3 gives 2; 3 minus 3 gives 0 through the
        // else branch. A stack index outside 0 to 5 throws.
        bookStack[stack] = bookStack[stack] > count ? bookStack[stack] - count : 0;
    }

    public Vector3 GetCharaPos(int charaID)
    {
        // charaID indexes the characters holder's children directly, so it must be below its child
        // count.
        return ManagerBase<TerrainManager>.Instance.charaList_base.transform.GetChild(charaID).position;
    }

    /// <summary>
    /// Shows the talk text at the target for that many seconds, as a child of this object.
    /// </summary>
    public void TalkMessage(int talkID, float seconds, GameObject target)
    {
        // Each call makes a new object. It is parented under this hub, which is where
        // Program.Status looks for the talk texts.
        GameObject talk = new GameObject("talk " + talkID);
        talk.AddComponent<TextMesh>().text = ManagerBase<TextManager>.Instance.GetTalkText(talkID);
        talk.transform.SetParent(transform);
        // Set after parenting, so the world position equals the target's.
        talk.transform.position = target.transform.position;
        StartCoroutine(HideTalk(talk, seconds));
    }

    private IEnumerator HideTalk(GameObject talk, float seconds)
    {
        // WaitForSeconds counts scaled game time; after it, the text object is destroyed rather
        // than pooled.
        yield return new WaitForSeconds(seconds);
        Destroy(talk);
    }
}
