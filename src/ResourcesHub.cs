/*
 * Builds pooled objects from its prefab fields and schedules their return. CreateFX and
 * CreateLetter take an instance from ObjectPoolManager, then name and place it. BackToPool starts
 * a coroutine that deactivates the object after its life, which makes it free for the pool's next
 * request. WaitCreateFX runs CreateFX after a delay through another coroutine. Food pickups and
 * letters get no return scheduled here.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Makes effects, letters and food pickups through the pool.
/// </summary>
public class ResourcesHub : ManagerBase<ResourcesHub>
{
    public GameObject prefabs_dashArea;
    public GameObject prefabs_clickArea;
    public GameObject prefabs_hapa;
    public GameObject prefabs_Marisa;
    public GameObject prefabs_Reimu;
    public GameObject prefabs_BookBack;
    public GameObject prefabs_FX;
    public GameObject prefabs_foodMeta;
    public GameObject prefabs_letter;

    /// <summary>
    /// The effect, named by its id, lives life seconds at pos, moving with its owner when InFollow.
    /// </summary>
    public void CreateFX(int fxID, GameObject owner, int value1, int value2, float life, float value3, bool InFollow, bool InWorld, Vector3 pos, Vector3 dir)
    {
        GameObject fx = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(prefabs_FX);
        fx.name = fxID.ToString();
        // Parented to the owner when InFollow, otherwise to the scene root. The position is set
        // afterwards, so the world position is pos either way.
        fx.transform.SetParent(InFollow ? owner.transform : null);
        fx.transform.position = pos;
        BackToPool(fx, life);
    }

    public void WaitCreateFX(float wait, int fxID, GameObject owner, int value1, int value2, float life, float value3, bool InFollow, bool InWorld, Vector3 pos, Vector3 dir)
    {
        StartCoroutine(WaitFX(wait, fxID, owner, value1, value2, life, value3, InFollow, InWorld, pos, dir));
    }

    public void CreateFoodMeta()
    {
        // x is drawn from -15 to 15 and y from -8 to 8, with z = 0.
        ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(prefabs_foodMeta).transform.position = new Vector3(Random.Range(-15f, 15f), Random.Range(-8f, 8f), 0f);
    }

    public void CreateLetter(int letterID, int kind, Vector3 pos)
    {
        GameObject letter = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(prefabs_letter);
        // For example, letterID 3 with kind 1 is named "letter 3 1".
        letter.name = "letter " + letterID + " " + kind;
        letter.transform.position = pos;
    }

    /// <summary>
    /// Puts a pooled object back in the pool (inactive) once its life is over.
    /// </summary>
    public void BackToPool(GameObject obj, float life)
    {
        StartCoroutine(WaitBack(obj, life));
    }

    private IEnumerator WaitBack(GameObject obj, float life)
    {
        // Game time, as WaitForSeconds counts it; the object is only deactivated, not destroyed,
        // so the pool can hand it out again.
        yield return new WaitForSeconds(life);
        obj.SetActive(false);
    }

    private IEnumerator WaitFX(float wait, int fxID, GameObject owner, int value1, int value2, float life, float value3, bool InFollow, bool InWorld, Vector3 pos, Vector3 dir)
    {
        // The effect is taken from the pool only after the wait, so it cannot be counted as active
        // during the delay.
        yield return new WaitForSeconds(wait);
        CreateFX(fxID, owner, value1, value2, life, value3, InFollow, InWorld, pos, dir);
    }
}
