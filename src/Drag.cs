/*
 * Lets the player drag an object and snaps it back to where the press began on release, raising
 * events at press, move and release. The start position lives in the shared GameManager slot, so
 * only one drag at a time can be restored correctly.
 */
using System;
using UnityEngine;

/// <summary>
/// OnMouse callbacks fire only on objects that have a collider.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{

    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    Vector3 screenPoint;
    Vector3 offset;
    void OnMouseDown()
    {
        GameManager.Instance.is_old_position = gameObject.transform.position;
        // The offset keeps the grabbed point under the pointer, so the object does not jump to
        // centre on it.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)); Cursor.visible = false;
        if (ActionDownEvent != null) ActionDownEvent();
    }
    void OnMouseDrag()
    {
        Cursor.visible = true;
        Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
        transform.position = cursorPosition;
        if (ActionMoveEvent != null) ActionMoveEvent();

    }
    void OnMouseUp()
    {
        gameObject.transform.position = GameManager.Instance.is_old_position;
        Cursor.visible = true; if (ActionUpEvent != null) ActionUpEvent();
    }
}
