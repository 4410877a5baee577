/*
 * Destroys its GameObject destroyAfter seconds after Start, one second by default.
 */
using UnityEngine;

public class Destroy : MonoBehaviour
{
    public float destroyAfter = 1;
    void Start()
    {
        Destroy(gameObject, destroyAfter);
    }
}
