using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// On the main camera: sends each touch to the object whose 2D collider lies under it, as
/// OnTouchDown(point) when the touch begins on it, OnTouchStay(point) while it goes on over it,
/// OnTouchUp() when it ends over it, and OnTouchExit() once it has left it.
/// </summary>
public class TouchInput : MonoBehaviour
{
    Dictionary<int, GameObject> touched = new Dictionary<int, GameObject>();

    void Update()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            Vector3 point = Camera.main.ScreenToWorldPoint(touch.position);
            Collider2D hit = Physics2D.OverlapPoint(point);
            GameObject recipient = hit ? hit.gameObject : null;

            touched.TryGetValue(touch.fingerId, out GameObject last);
            if (last && last != recipient)
            {
                last.SendMessage("OnTouchExit");
            }
            touched[touch.fingerId] = recipient;

            if (!recipient)
            {
                continue;
            }
            if (touch.phase == TouchPhase.Began)
            {
                recipient.SendMessage("OnTouchDown", point);
            }
            else if (touch.phase == TouchPhase.Ended)
            {
                recipient.SendMessage("OnTouchUp");
                touched.Remove(touch.fingerId);
            }
            else if (touch.phase != TouchPhase.Canceled)
            {
                recipient.SendMessage("OnTouchStay", point);
            }
        }
    }
}
