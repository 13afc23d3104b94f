/*
 * Lets an ingredient be dragged: while dragged it hangs on the top transform, and on release it
 * raises the end-drag event with the object under the pointer and the slot it came from.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace HotFix_Project.Development
{
    public class Drag : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        private RectTransform top;
        private Transform originalParent;

        public void OnInit(RectTransform top) => this.top = top;

        public void OnBeginDrag(PointerEventData eventData)
        {
            originalParent = transform.parent;
            transform.SetParent(top);
        }

        public void OnDrag(PointerEventData eventData) => transform.position = eventData.position;

        public void OnEndDrag(PointerEventData eventData) => EventHandler.CallEndDragEvent(gameObject, eventData.pointerEnter, originalParent);
    }
}
