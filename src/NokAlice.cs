using System.Collections;
using UnityEngine;

/// <summary>
/// The round's intro, shown by its first child; clicks are taken again when it ends.
/// </summary>
public class NokAlice : MonoBehaviour
{
    public void Show()
    {
        transform.GetChild(0).gameObject.SetActive(true);
        StartCoroutine(Play());
    }

    public void Hide()
    {
        transform.GetChild(0).gameObject.SetActive(false);
        ManagerBase<TerrainManager>.Instance.showTime = 0;
    }

    private IEnumerator Play()
    {
        yield return new WaitForSeconds(3f);
        Hide();
    }
}
