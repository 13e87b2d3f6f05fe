/*
 * Awake stores each instance in the static Instance; a later Awake overwrites it.
 */
using UnityEngine;

public class ManagerBase<T> : MonoBehaviour where T : ManagerBase<T>
{
    public static T Instance;

    protected virtual void Awake()
    {
        Instance = (T)this;
    }
}
