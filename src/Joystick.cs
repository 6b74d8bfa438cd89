using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Base of the on-screen joysticks. The subclasses turn pointer events into inputVector, which
/// Horizontal and Vertical read back.
/// </summary>
public abstract class Joystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    // how far the handle travels, as a share of the background's radius
    public float handleLimit = 1f;
    public RectTransform background;
    public RectTransform handle;

    protected Vector2 inputVector = Vector2.zero;

    public float Horizontal { get { return inputVector.x; } }
    public float Vertical { get { return inputVector.y; } }

    public abstract void OnPointerDown(PointerEventData eventData);
    public abstract void OnDrag(PointerEventData eventData);
    public abstract void OnPointerUp(PointerEventData eventData);
}
