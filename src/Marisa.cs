using UnityEngine;

/// <summary>
/// Comes to the book pile for the raid and leaves once no book is left.
/// </summary>
public class Marisa : MonoBehaviour
{
    public void ResetAll()
    {
        transform.position = ManagerBase<TerrainManager>.Instance.finalStackOBJ.transform.position;
    }

    private void FixedUpdate()
    {
        if (ManagerBase<CurrentDataHub>.Instance.totalBook <= 0)
        {
            if (ManagerBase<CurrentDataHub>.Instance.isMarisa)
            {
                ManagerBase<TerrainManager>.Instance.MarisaOut();
            }
            gameObject.SetActive(false);
        }
    }
}
