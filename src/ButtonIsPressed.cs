/*
 * Exposes whether the pointer is held on this UI element: pointer-down sets buttonPressed and
 * pointer-up clears it, for other scripts to read.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ButtonIsPressed : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{

    public bool buttonPressed;

    public void OnPointerDown(PointerEventData eventData)
    {
        buttonPressed = true;
    }
   
    public void OnPointerUp(PointerEventData eventData)
    {
        buttonPressed = false;
    }
   
}
