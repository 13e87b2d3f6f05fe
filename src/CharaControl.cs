/*
 * Carries a model id for a character object and nothing else.
 */
using UnityEngine;

public class CharaControl : MonoBehaviour
{
    public int modelID;
}
