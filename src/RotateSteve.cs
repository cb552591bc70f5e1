/*
 * Turns Steve around its vertical axis while the pointer is dragged, half a degree per pixel of
 * mostly horizontal movement.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class RotateSteve : MonoBehaviour, IDragHandler, IBeginDragHandler
{
    public GameObject Steve;

    public void OnBeginDrag(PointerEventData eventData)
    {
    }

    public void OnDrag(PointerEventData eventData)
    {

        if (Mathf.Abs(eventData.delta.x) > Mathf.Abs(eventData.delta.y))
		{
			Steve.transform.Rotate(0f, eventData.delta.x * 0.5f, 0f);
        }
    }
}
