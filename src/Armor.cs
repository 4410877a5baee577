using UnityEngine;

/// <summary>
/// On each helm, chest plate and pants piece; wearing it adds armor to the player's.
/// </summary>
public class Armor : MonoBehaviour
{
    public float armor;
}
