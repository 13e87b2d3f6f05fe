/// <summary>
/// A window: its panel is its first child.
/// </summary>
public class MeetingWindow : ManagerBase<MeetingWindow>
{
    public bool CheckOpen()
    {
        return transform.GetChild(0).gameObject.activeSelf;
    }
}
