using UnityEngine;

/// <summary>
/// On each sword the shop sells; BuySword sets the player's damage from attackDamage.
/// </summary>
public class Sword : MonoBehaviour
{
    public float attackDamage = 10f;
}
