/*
 * ResetAll places the area at pos and deactivates it after one second.
 */
using UnityEngine;

public class DashArea : MonoBehaviour
{
    public void ResetAll(Vector3 pos)
    {
        transform.position = pos;
        ManagerBase<ResourcesHub>.Instance.BackToPool(gameObject, 1f);
    }
}
