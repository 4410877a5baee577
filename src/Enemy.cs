using UnityEngine;

public class Enemy : MonoBehaviour
{
    public float currentHealth = 100;
    public GameObject bloodSplash;
    public GameObject lastHit;
    public float stunTime;

    void Update()
    {
        if (stunTime > 0)
        {
            stunTime -= Time.deltaTime;
        }
    }

    //Heal/damage the enemy; at 0 or below it is destroyed at the end of the frame.
    public void SetHealth(float value)
    {
        currentHealth += value;

        if (currentHealth <= 0)
        {
            Destroy(gameObject);
        }
    }

    public void Stun(float time)
    {
        stunTime = time;
    }
}
