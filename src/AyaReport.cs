using UnityEngine;

/// <summary>
/// Her panel is her first child and shows what she says.
/// </summary>
public class AyaReport : ManagerBase<AyaReport>
{
    public void ShowAya()
    {
        transform.GetChild(0).gameObject.SetActive(true);
    }

    public void HideAya()
    {
        transform.GetChild(0).gameObject.SetActive(false);
    }

    public void Talk(int talkID)
    {
        transform.GetChild(0).GetComponent<TextMesh>().text = ManagerBase<TextManager>.Instance.GetTalkText(talkID);
    }
}
