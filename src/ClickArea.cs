/*
 * ResetAll moves the area to pos, then deactivates it one second later.
 */
using UnityEngine;

public class ClickArea : MonoBehaviour
{
    public void ResetAll(Vector3 pos)
    {
        transform.position = pos;
        ManagerBase<ResourcesHub>.Instance.BackToPool(gameObject, 1f);
    }
}
