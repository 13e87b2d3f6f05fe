/// <summary>
/// The cursor: child n is style n.
/// </summary>
public class Mouse : ManagerBase<Mouse>
{
    public void ChangeMouse(int style)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(i == style);
        }
    }
}
