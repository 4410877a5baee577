/*
 * Drifts this object upward 0.005 units per frame, keeps its rotation at zero and destroys it.
 */
using UnityEngine;

public class DamagePopUp : MonoBehaviour
{
    void Update()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y + .005f, transform.position.z);
        transform.eulerAngles = new Vector3(0,0,0);
        Destroy(gameObject, 1);
    }
}
