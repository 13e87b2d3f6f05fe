/*
 * ResetAll only reactivates its own object; it changes nothing else.
 */
using UnityEngine;

public class GuideClick : MonoBehaviour
{
    public void ResetAll()
    {
        gameObject.SetActive(true);
    }
}
