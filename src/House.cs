/*
 * Remembers where it stood at Awake; ResetFirst moves it back there.
 */
using UnityEngine;

public class House : MonoBehaviour
{
    private Vector3 startPos;

    private void Awake()
    {
        startPos = transform.position;
    }

    public void ResetFirst()
    {
        transform.position = startPos;
    }
}
