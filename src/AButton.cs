using UnityEngine;

/// <summary>
/// The attack button: the player's hits land only while it is held.
/// </summary>
public class AButton : MonoBehaviour
{
    public static bool aButtonInUse;
    public float jumpForce = .1f;

    void OnTouchDown(Vector3 point)
    {
        aButtonInUse = true;
    }

    void OnTouchStay(Vector3 point)
    {
        aButtonInUse = true;
    }

    void OnTouchUp()
    {
        aButtonInUse = false;
    }

    void OnTouchExit()
    {
        aButtonInUse = false;
    }
}
