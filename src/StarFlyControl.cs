using System.Collections;
using UnityEngine;

/// <summary>
/// The phase animation, shown by its first child.
/// </summary>
public class StarFlyControl : ManagerBase<StarFlyControl>
{
    public void ResetAll()
    {
        transform.GetChild(0).gameObject.SetActive(false);
    }

    public void PlayAni()
    {
        transform.GetChild(0).gameObject.SetActive(true);
        StartCoroutine(Play());
    }

    private IEnumerator Play()
    {
        yield return new WaitForSeconds(1f);
        ResetAll();
    }
}
