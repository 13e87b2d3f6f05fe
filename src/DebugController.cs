/*
 * Writes a debug line to Unity's log as level, colon, text.
 */
using UnityEngine;

public class DebugController : ManagerBase<DebugController>
{
    public void WriteDebugContent(int level, string text)
    {
        Debug.Log(level + ": " + text);
    }
}
