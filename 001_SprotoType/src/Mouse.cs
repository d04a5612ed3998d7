/*
 * Polls Unity input for click or tap events and returns the screen position converted to world
 * space through the given camera. Vector3.zero stands for "no event", so a hit cleared by the UI
 * check also yields zero.
 */
using UnityEngine;

public class Mouse
{
    public static Vector3 IsLeftButtonUp(Camera camera, bool noUICheck = false)
    {
        Vector3 pos = Vector3.zero;
        if (Input.GetMouseButtonUp(0))
        {
            pos = camera.ScreenToWorldPoint(Input.mousePosition);
        }

        // When Common.EnterUI() is true the hit is discarded, unless noUICheck is set.
        if (pos != Vector3.zero && !noUICheck && Common.EnterUI())
        {
            pos = Vector3.zero;
        }

        return pos;
    }

    public static Vector3 IsLeftButtonDown(Camera camera, bool noUICheck = false)
    {
        Vector3 pos = Vector3.zero;
        if (Input.touchCount == 1 && Input.touches[0].phase == TouchPhase.Began)
        {
            pos = camera.ScreenToWorldPoint(Input.GetTouch(0).position);
        }
        // A single-finger touch that began also counts; if both occur in one frame, the mouse
        // position wins.
        if (Input.GetMouseButtonDown(0))
        {
            pos = camera.ScreenToWorldPoint(Input.mousePosition);
        }

        if (pos != Vector3.zero && !noUICheck && Common.EnterUI())
        {
            pos = Vector3.zero;
        }

        return pos;
    }
    
    public static Vector3 IsRightButtonUp(Camera camera)
    {
        Vector3 pos = Vector3.zero;
        if (Input.touchCount == 1 && Input.touches[0].phase == TouchPhase.Ended)
        {
            pos = camera.ScreenToWorldPoint(Input.GetTouch(0).position);
        }
        if (Input.GetMouseButtonUp(1))
        {
            pos = camera.ScreenToWorldPoint(Input.mousePosition);
        }

        if (pos != Vector3.zero && Common.EnterUI())
        {
            pos = Vector3.zero;
        }

        return pos;
    }
}
