/// <summary>
/// The hole is open while its first child shows.
/// </summary>
public class HoleClick : ManagerBase<HoleClick>
{
    public bool CheckOpen()
    {
        return transform.GetChild(0).gameObject.activeSelf;
    }

    public void ResetAll()
    {
        transform.GetChild(0).gameObject.SetActive(false);
    }
}
