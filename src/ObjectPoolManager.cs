using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands back an inactive instance of a prefab, made anew when none is free.
/// </summary>
public class ObjectPoolManager : ManagerBase<ObjectPoolManager>
{
    public Dictionary<GameObject, List<GameObject>> poolDic = new Dictionary<GameObject, List<GameObject>>();

    public GameObject InstantiateGameObject(GameObject prefab)
    {
        if (!poolDic.ContainsKey(prefab))
        {
            poolDic.Add(prefab, new List<GameObject>());
        }
        GameObject obj = poolDic[prefab].Find(pooled => pooled && !pooled.activeSelf);
        if (obj == null)
        {
            obj = Instantiate(prefab);
            poolDic[prefab].Add(obj);
        }
        obj.SetActive(true);
        return obj;
    }
}
