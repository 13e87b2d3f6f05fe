/// <summary>
/// The tips panel is its first child.
/// </summary>
public class HintTips : ManagerBase<HintTips>
{
    public void Show()
    {
        transform.GetChild(0).gameObject.SetActive(true);
    }

    public void Hide()
    {
        transform.GetChild(0).gameObject.SetActive(false);
    }
}
