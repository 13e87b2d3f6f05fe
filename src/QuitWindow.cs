/// <summary>
/// A window: its panel is its first child.
/// </summary>
public class QuitWindow : ManagerBase<QuitWindow>
{
    public bool CheckOpen()
    {
        return transform.GetChild(0).gameObject.activeSelf;
    }
}
