using UnityEngine;

/// <summary>
/// A window: its panel is its first child and shows the page's text.
/// </summary>
public class GuideManager : ManagerBase<GuideManager>
{
    public int guideID;

    public bool CheckOpen()
    {
        return transform.GetChild(0).gameObject.activeSelf;
    }

    public void BeOpened(int id)
    {
        guideID = id;
        transform.GetChild(0).GetComponent<TextMesh>().text = "";
        transform.GetChild(0).gameObject.SetActive(true);
    }

    /// <summary>
    /// The unlock page shows the item's name (id) and its description (id + 20000).
    /// </summary>
    public void BeOpened_Unlock(int id)
    {
        BeOpened(id);
        transform.GetChild(0).GetComponent<TextMesh>().text = ManagerBase<TextManager>.Instance.GetItemsText(id) + "\n" + ManagerBase<TextManager>.Instance.GetItemsText(id + 20000);
    }
}
