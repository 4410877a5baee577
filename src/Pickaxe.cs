using UnityEngine;

/// <summary>
/// On each pickaxe the shop sells; buying it sets the player's miningAmplifier.
/// </summary>
public class Pickaxe : MonoBehaviour
{
    public float miningAmplifier = 1.0f;
}
