/// <summary>
/// ResetAll puts its first child back as it was at the start, shown or hidden.
/// </summary>
public class PanelReset<T> : ManagerBase<T> where T : PanelReset<T>
{
    private bool startShown;

    protected override void Awake()
    {
        base.Awake();
        startShown = transform.GetChild(0).gameObject.activeSelf;
    }

    public void ResetAll()
    {
        transform.GetChild(0).gameObject.SetActive(startShown);
    }
}
