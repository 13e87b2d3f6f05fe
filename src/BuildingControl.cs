using UnityEngine;

/// <summary>
/// A building: its character is its index under the building root, and its first child is how it
/// looks unlocked.
/// </summary>
public class BuildingControl : MonoBehaviour
{
    public void Unlock()
    {
        int charaID = transform.GetSiblingIndex();
        if (!ManagerBase<CurrentDataHub>.Instance.CheckCharaUnlock(charaID))
        {
            ManagerBase<CurrentDataHub>.Instance.unlockList.Add(charaID);
        }
        transform.GetChild(0).gameObject.SetActive(true);
    }

    public void ReStart()
    {
        ManagerBase<CurrentDataHub>.Instance.unlockList.Remove(transform.GetSiblingIndex());
        transform.GetChild(0).gameObject.SetActive(false);
    }
}
