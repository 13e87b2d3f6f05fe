/*
 * ResetAll moves it to pos, then deactivates it after one second.
 */
using UnityEngine;

public class Hapa : MonoBehaviour
{
    public void ResetAll(Vector3 pos)
    {
        transform.position = pos;
        ManagerBase<ResourcesHub>.Instance.BackToPool(gameObject, 1f);
    }
}
