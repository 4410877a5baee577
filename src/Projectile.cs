using UnityEngine;

public class Projectile : MonoBehaviour
{
    // Units per second; PowerUp flips it when the player faces left.
    public Vector2 dir = new Vector2(1, 0);

    void Update()
    {
        transform.position += (Vector3)(dir * Time.deltaTime);
    }
}
