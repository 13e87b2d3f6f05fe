using UnityEngine;

/// <summary>
/// Child 0 is the phase panel, child 1 holds the hints, child 2 is the retreat button.
/// </summary>
public class PhaseControl : ManagerBase<PhaseControl>
{
    public void Open()
    {
        transform.GetChild(0).GetComponent<TextMesh>().text = ManagerBase<CurrentDataHub>.Instance.nowPhase.ToString();
        transform.GetChild(0).gameObject.SetActive(true);
    }

    public void Close()
    {
        transform.GetChild(0).gameObject.SetActive(false);
    }

    public void ShowRetreat()
    {
        transform.GetChild(2).gameObject.SetActive(ManagerBase<CurrentDataHub>.Instance.isBattle);
    }
}
