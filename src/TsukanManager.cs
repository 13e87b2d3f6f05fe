/// <summary>
/// A window: its panel is its first child.
/// </summary>
public class TsukanManager : ManagerBase<TsukanManager>
{
    public bool CheckOpen()
    {
        return transform.GetChild(0).gameObject.activeSelf;
    }
}
