using System.Collections;
using UnityEngine;

public class BookShoot : MonoBehaviour
{
    public void Shoot(int count, Vector3 target)
    {
        StartCoroutine(Fly(count, target));
    }

    /// <summary>
    /// One book lands a step, each step closer to the target; after the last, back to the pool.
    /// </summary>
    private IEnumerator Fly(int count, Vector3 target)
    {
        for (int i = count; i > 0; i--)
        {
            transform.position = transform.position + (target - transform.position) / i;
            yield return null;
        }
        gameObject.SetActive(false);
    }
}
