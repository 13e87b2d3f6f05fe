using UnityEngine;

/// <summary>
/// Comes to the house for the retreat and leaves when the battle is over.
/// </summary>
public class Reimu : MonoBehaviour
{
    public void ResetAll()
    {
        transform.position = ManagerBase<TerrainManager>.Instance.house.transform.position;
    }

    private void FixedUpdate()
    {
        if (!ManagerBase<CurrentDataHub>.Instance.isBattle)
        {
            gameObject.SetActive(false);
        }
    }
}
