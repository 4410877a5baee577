using UnityEngine;

/// <summary>
/// On loot that a chest spills; a chest holds as many as its lootCash pays for at lootValue each.
/// </summary>
public class ItemDrop : MonoBehaviour
{
    public int lootValue;
}
