/*
 * Forwards a touch-down message on this object to its PowerUp's ActivatePowerUp; other touch
 * messages do nothing.
 */
using UnityEngine;

public class PowerUpTouch : MonoBehaviour
{
    void OnTouchDown(Vector3 point)
    {
        GetComponent<PowerUp>().ActivatePowerUp();
    }

    void OnTouchUp()
    {

    }

    private void OnTouchStay(Vector3 point)
    {
        
    }

    void OnTouchExit()
    {

    }
}
