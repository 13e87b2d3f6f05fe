using UnityEngine;

/// <summary>
/// Alice is its first child.
/// </summary>
public class MeetingControl : MonoBehaviour
{
    public void HideAlice()
    {
        transform.GetChild(0).gameObject.SetActive(false);
    }

    public void ShowAlice()
    {
        transform.GetChild(0).gameObject.SetActive(true);
    }
}
